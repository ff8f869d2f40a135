// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/MalformedURLException", DoNotGenerateAcw = true)]
	public class MalformedURLException : Java.IO.IOException
	{
		public MalformedURLException (string message)
			: base (message)
		{
		}
	}
}
