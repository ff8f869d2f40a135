// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	/// <summary>
	/// Keeps fix data in memory only; WriteToParcel writes nothing, so a parcelled Location carries
	/// no values.
	/// </summary>
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object, IParcelable
	{
		float accuracy;
		float speed;

		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public double Altitude { get; set; }

		public float Bearing { get; set; }

		public long Time { get; set; }

		public Bundle Extras { get; set; }

		public float Accuracy {
			get { return accuracy; }
			set { accuracy = value; HasAccuracy = true; }
		}

		public bool HasAccuracy { get; private set; }

		public float Speed {
			get { return speed; }
			set { speed = value; HasSpeed = true; }
		}

		public bool HasSpeed { get; private set; }

		/// <summary>Great-circle distance in metres on a sphere of the WGS84 mean radius.</summary>
		public float DistanceTo (Location dest)
		{
			// Distances on this sphere can differ slightly from Android's, which computes them on
			// the WGS84 ellipsoid.
			const double R = 6371008.8;
			double f1 = Latitude * Math.PI / 180, f2 = dest.Latitude * Math.PI / 180;
			double df = f2 - f1, dl = (dest.Longitude - Longitude) * Math.PI / 180;
			double a = Math.Sin (df / 2) * Math.Sin (df / 2) + Math.Cos (f1) * Math.Cos (f2) * Math.Sin (dl / 2) * Math.Sin (dl / 2);
			return (float) (2 * R * Math.Asin (Math.Min (1, Math.Sqrt (a))));
		}

		public int DescribeContents ()
		{
			return 0;
		}

		public void WriteToParcel (Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
		}
	}
}
