// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Content
{
	[Flags]
	public enum Bind
	{
		None = 0,
		AutoCreate = 1,
		DebugUnbind = 2,
		NotForeground = 4,
		AboveClient = 8,
		AllowOomManagement = 16,
		WaivePriority = 32,
		Important = 64,
		AdjustWithActivity = 128,
	}
}
