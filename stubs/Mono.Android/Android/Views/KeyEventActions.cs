// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
		Multiple = 2,
	}
}
