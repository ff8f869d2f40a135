// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/InterruptedIOException", DoNotGenerateAcw = true)]
	public class InterruptedIOException : IOException
	{
		public InterruptedIOException ()
		{
		}
	}
}
