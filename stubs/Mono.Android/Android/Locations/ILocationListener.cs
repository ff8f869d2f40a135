// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/LocationListener", DoNotGenerateAcw = true)]
	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);

		void OnProviderDisabled (string provider);

		void OnProviderEnabled (string provider);

		void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Bundle extras);
	}
}
