// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Views.InputMethods
{
	[Flags]
	public enum ImeFlags
	{
		None = 0,
		NoFullscreen = 33554432,
		NavigatePrevious = 67108864,
		NavigateNext = 134217728,
		NoExtractUi = 268435456,
		NoAccessoryAction = 536870912,
		NoEnterAction = 1073741824,
	}
}
