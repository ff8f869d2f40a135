// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		readonly bool value;

		public Boolean (bool value)
		{
			this.value = value;
		}

		public static Boolean ValueOf (bool b)
		{
			return new Boolean (b);
		}

		public bool BooleanValue ()
		{
			return value;
		}

		public override bool Equals (object obj)
		{
			var other = obj as Boolean;
			return other != null && other.value == value;
		}

		public override int GetHashCode ()
		{
			return value.GetHashCode ();
		}

		public override string ToString ()
		{
			return value ? "true" : "false";
		}
	}
}
