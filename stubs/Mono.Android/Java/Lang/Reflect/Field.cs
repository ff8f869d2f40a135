// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed class Field : Object
	{
		Field ()
		{
		}

		public bool Accessible { get; set; }

		public void SetBoolean (Object obj, bool z)
		{
		}
	}
}
