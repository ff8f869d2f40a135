// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/GpsStatus", DoNotGenerateAcw = true)]
	public sealed class GpsStatus : Java.Lang.Object
	{
		GpsStatus ()
		{
		}

		[Register ("android/location/GpsStatus$Listener", DoNotGenerateAcw = true)]
		public interface IListener : IJavaObject
		{
			void OnGpsStatusChanged ([GeneratedEnum] GpsEvent e);
		}
	}
}
