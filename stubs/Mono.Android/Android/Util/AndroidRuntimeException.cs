// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Util
{
	public class AndroidRuntimeException : Java.Lang.Exception
	{
		public AndroidRuntimeException ()
		{
		}

		public AndroidRuntimeException (string name) : base (name)
		{
		}
	}
}
