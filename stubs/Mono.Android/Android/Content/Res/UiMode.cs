// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Content.Res
{
	[Flags]
	public enum UiMode
	{
		TypeUndefined = 0,
		TypeNormal = 1,
		TypeDesk = 2,
		TypeCar = 3,
		TypeTelevision = 4,
		TypeAppliance = 5,
		TypeWatch = 6,
		TypeVrHeadset = 7,
		TypeMask = 15,
		NightUndefined = 0,
		NightNo = 16,
		NightYes = 32,
		NightMask = 48,
	}
}
