// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3,
		Outside = 4,
		PointerDown = 5,
		PointerUp = 6,
		HoverMove = 7,
		Scroll = 8,
		HoverEnter = 9,
		HoverExit = 10,
		Pointer1Down = 5,
		Pointer1Up = 6,
		Pointer2Down = 261,
		Pointer2Up = 262,
		Mask = 255,
	}
}
