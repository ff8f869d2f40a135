// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Views
{
	[Flags]
	public enum MetaKeyStates
	{
		None = 0,
		ShiftOn = 1,
		AltOn = 2,
		SymOn = 4,
		FunctionOn = 8,
		AltLeftOn = 16,
		AltRightOn = 32,
		ShiftLeftOn = 64,
		ShiftRightOn = 128,
		CtrlOn = 4096,
		MetaOn = 65536,
	}
}
