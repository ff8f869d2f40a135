// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Locations
{
	/// <summary>
	/// No positioning hardware is attached: every provider is disabled, there is no last known
	/// location, and no listener is ever called.
	/// </summary>
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		internal static readonly LocationManager Instance = new LocationManager ();

		LocationManager ()
		{
		}

		public virtual bool IsProviderEnabled (string provider)
		{
			return false;
		}

		public virtual Location GetLastKnownLocation (string provider)
		{
			return null;
		}

		public virtual bool AddGpsStatusListener (GpsStatus.IListener listener)
		{
			return true;
		}

		public virtual void RemoveGpsStatusListener (GpsStatus.IListener listener)
		{
		}

		public virtual void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
		}

		public virtual void RemoveUpdates (ILocationListener listener)
		{
		}
	}
}
