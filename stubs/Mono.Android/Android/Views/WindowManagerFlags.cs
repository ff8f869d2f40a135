// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Views
{
	[Flags]
	public enum WindowManagerFlags
	{
		AllowLockWhileScreenOn = 1,
		DimBehind = 2,
		NotFocusable = 8,
		NotTouchable = 16,
		NotTouchModal = 32,
		KeepScreenOn = 128,
		LayoutInScreen = 256,
		LayoutNoLimits = 512,
		Fullscreen = 1024,
		ForceNotFullscreen = 2048,
		Secure = 8192,
		WatchOutsideTouch = 262144,
		ShowWhenLocked = 524288,
		TurnScreenOn = 2097152,
		DismissKeyguard = 4194304,
		HardwareAccelerated = 16777216,
	}
}
