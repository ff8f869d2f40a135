// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Widget
{
	public enum SpinnerMode
	{
		Dialog = 0,
		Dropdown = 1,
	}
}
