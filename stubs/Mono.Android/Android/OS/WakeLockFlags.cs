// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.OS
{
	[Flags]
	public enum WakeLockFlags
	{
		Partial = 1,
		ScreenDim = 6,
		ScreenBright = 10,
		Full = 26,
		ProximityScreenOff = 32,
		AcquireCausesWakeup = 268435456,
		OnAfterRelease = 536870912
	}
}
