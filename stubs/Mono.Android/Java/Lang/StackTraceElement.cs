// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/StackTraceElement", DoNotGenerateAcw = true)]
	public sealed class StackTraceElement : Object
	{
		StackTraceElement ()
		{
		}
	}
}
