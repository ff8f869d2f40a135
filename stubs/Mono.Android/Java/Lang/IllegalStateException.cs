// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Java.Lang
{
	public class IllegalStateException : RuntimeException
	{
		public IllegalStateException ()
		{
		}

		public IllegalStateException (string message) : base (message)
		{
		}
	}
}
