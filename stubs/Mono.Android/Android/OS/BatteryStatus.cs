// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.OS
{
	public enum BatteryStatus
	{
		Unknown = 1,
		Charging = 2,
		Discharging = 3,
		NotCharging = 4,
		Full = 5,
	}
}
