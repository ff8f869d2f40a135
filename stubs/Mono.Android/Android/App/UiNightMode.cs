// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.App
{
	public enum UiNightMode
	{
		Auto = 0,
		No = 1,
		Yes = 2,
		Custom = 3,
	}
}
