// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Java.Lang
{
	public class NullPointerException : RuntimeException
	{
		public NullPointerException ()
		{
		}

		public NullPointerException (string message) : base (message)
		{
		}
	}
}
