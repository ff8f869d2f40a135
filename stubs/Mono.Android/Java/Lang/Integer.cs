// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Globalization;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		readonly int value;

		public Integer (int value)
		{
			this.value = value;
		}

		public int IntValue ()
		{
			return value;
		}

		public override bool Equals (object obj)
		{
			var other = obj as Integer;
			return other != null && other.value == value;
		}

		public override int GetHashCode ()
		{
			return value;
		}

		public override string ToString ()
		{
			return value.ToString (CultureInfo.InvariantCulture);
		}
	}
}
