// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Media
{
	public enum AudioFocusRequest
	{
		Failed = 0,
		Granted = 1,
		Delayed = 2
	}
}
