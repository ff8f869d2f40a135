/*
 * Holds a position snapshot (coordinates, speed, peak speed, heading, odometer, fix, satellites,
 * HDOP and accuracy) that subclasses fill from a Place through SetPlace or copy through the
 * protected constructor. The Speed and Bearing setters also keep the peak speed and the rounded
 * heading in step, so they are used instead of the raw fields.
 */
namespace Cyritro.Qube
{
	using System;
	using Cyritro.Locations;

	public class PlaceInfo
	{
		public const int HDOP_RATIO = 6;
		public const float BAD_HDOP = 99.9F;
		public const float BAD_ACCURACY = 599.4F;

		protected string gpsInfo;
		private double latitude;
		private double longitude;
		protected int heading;
		protected float speed;
		private float peakSpeed;
		protected int odometer;
		protected bool gpsFix;
		protected int satellites;
		protected float hdop;
		protected float accuracy;
		private float bearing;

		public double Latitude { get { return latitude; } set { latitude = value; } }

		public double Longitude { get { return longitude; } set { longitude = value; } }

		public int Heading { get { return heading; } set { heading = value; } }

		public float PeakSpeed { get { return peakSpeed; } set { peakSpeed = value; } }
						
		public int Odometer { get { return odometer; } set { odometer = value; } }

		public bool GpsFix { get { return gpsFix; } set { gpsFix = value; } }

		public int Satellites { get { return satellites; } set { satellites = value; } }

		public float Hdop { get { return hdop; } set { hdop = value; } }

		public float Speed { get { return speed; }
			set {
				speed = value;
				// The peak only rises. Each new speed is kept if it exceeds every earlier one
				// since the value was last set or copied.
				peakSpeed = Math.Max(peakSpeed, speed);
			}
		}

		protected PlaceInfo(PlaceInfo info = null)
		{
			if (info == null)
			{
				return;
			}else{				
				latitude = info.latitude;
				longitude = info.longitude;
				gpsInfo = info.gpsInfo;
				heading = info.heading;
				speed  = info.speed;
				peakSpeed = info.peakSpeed;
				odometer = info.odometer;
				gpsFix = info.gpsFix;
				satellites = info.satellites;
				hdop = info.hdop;
				accuracy = info.accuracy;
			}
		}

	 

		public void SetPlace(Place place)
		{
			latitude = place.Latitude;
			longitude = place.Longitude;

			// The place speed goes through the Speed setter so the peak is updated. Bearing goes
			// through its setter so heading follows.
			Speed = Place.ToKiloMeter(place.Speed);
			Bearing = place.Bearing;

			SetHdop(place.Accuracy);

			accuracy = place.Accuracy;
			gpsFix = place.GpsFix;
			satellites = place.SatellitesUsed;
		}

		public float Bearing {get{ return bearing; }
			set {
				bearing = value;
				heading = (int)Math.Round(bearing);
			}
		}

		public void SetHdop(float accuracy)
		{
			// An accuracy of 0 or at least 599.4 maps to the 99.9 sentinel, which equals 599.4 /
			// 6. Otherwise HDOP is accuracy divided by 6, e.g. 30 gives 5.
			if (0d == accuracy || accuracy >= BAD_ACCURACY)
			{
				hdop = BAD_HDOP;
				return;
			}

			hdop = accuracy / HDOP_RATIO;
		}
	}
}
