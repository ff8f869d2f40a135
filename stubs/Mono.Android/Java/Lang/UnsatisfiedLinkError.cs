// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/UnsatisfiedLinkError", DoNotGenerateAcw = true)]
	public class UnsatisfiedLinkError : Error
	{
		public UnsatisfiedLinkError ()
		{
		}

		public UnsatisfiedLinkError (string message)
			: base (message)
		{
		}
	}
}
