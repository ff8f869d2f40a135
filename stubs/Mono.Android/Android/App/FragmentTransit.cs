// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.App
{
	public enum FragmentTransit
	{
		None = 0,
		EnterMask = 4096,
		ExitMask = 8192,
		FragmentOpen = 4097,
		FragmentClose = 8194,
		FragmentFade = 4099,
	}
}
