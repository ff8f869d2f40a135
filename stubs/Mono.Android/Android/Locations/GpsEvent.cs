// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Locations
{
	public enum GpsEvent
	{
		Started = 1,
		Stopped = 2,
		FirstFix = 3,
		SatelliteStatus = 4
	}
}
