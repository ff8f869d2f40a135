// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Media
{
	[Flags]
	public enum VolumeNotificationFlags
	{
		ShowUi = 1,
		AllowRingerModes = 2,
		PlaySound = 4,
		RemoveSoundAndVibrate = 8,
		Vibrate = 16
	}
}
