/*
 * Base type for a position fix that holds coordinates, altitude, bearing, accuracy, speed, a tag
 * and GPS fix details. Subclasses supply distance and speed availability, and CalcSpeed combines
 * their distance with the timestamps of two places.
 */
using System;

namespace Cyritro.Locations
{
	public abstract class Place
	{
		long time;
		float speed;
		object tag;

		bool gpsFix;
		int satellitesUsed;

		public double Latitude
		{
			get;
			set;
		}

		public double Longitude
		{
			get;
			set;
		}

		public abstract bool HasSpeed();
		public abstract float DistanceTo(Place lastPlace);

		public double Altitude
		{
			get;
			set;
		}

		public float Bearing
		{
			get;
			set;
		}

		public float Accuracy
		{
			get;
			set;
		}

		public int Count
		{
			get;
			set;
		}

		public long TimeInSecs
		{
			get;
			private set;
		}
		public long Time
		{
			get { return this.time; }
			set {
				this.time = value;
				// Time is in milliseconds, and integer division keeps only whole seconds: 1500
				// gives 1.
				this.TimeInSecs = this.time / 1000;
			}
		}

		public float Speed
		{
			get { return this.speed; }
			set { this.speed = value; }
		}

		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		protected Place(object tag)
		{
			this.tag = tag;
		}

		public bool GpsFix
		{
			get { return gpsFix; }
			set { gpsFix = value; }
		}

		public int SatellitesUsed
		{
			get { return satellitesUsed; }
			set { satellitesUsed = value; }
		}

		public bool Simulation
		{
			get;
			set;
		}

		public Place()
		{
		}

		public float CalcSpeed(Place place)
		{
			if (place == null)
				return 0;

			var distance = place.DistanceTo(this) * 1000; // to meters
			// The absolute difference makes speed the same whichever place is older.
			var seconds = Math.Abs(place.TimeInSecs - this.TimeInSecs);

			// Two places within the same whole second give 0 instead of a division by zero.
			if (seconds == 0)
				return 0;

			// Metres per second: 0.5 from DistanceTo becomes 500 m, and over 100 s that gives 5.
			return distance / seconds;
		}

		public static float ToKiloMeter(float meters)
		{
			// Multiplies by 3.6, which turns metres per second into kilometres per hour: 5 gives
			// 18.
			return (meters * 36f) / 10;
		}
	}
}
