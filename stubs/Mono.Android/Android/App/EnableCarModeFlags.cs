// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.App
{
	[Flags]
	public enum EnableCarModeFlags
	{
		None = 0,
		GoCarHome = 1,
		AllowSleep = 2,
	}
}
