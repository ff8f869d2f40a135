/*
 * Simulated place that is created with a GPS fix, the current UTC time and no movement, reports
 * speed only while Movement is set, and measures distance with the Vincenty formula.
 */
using System;
using Evteza;
using Evteza.Maps;

namespace Cyritro.Locations
{
	public class Place2 : Place
	{
		public Place2()
		{
			GpsFix = true;
			Simulation = true;
			Time = DateTimeHelper.GetTimeMillis(DateTime.UtcNow);
			Movement = false;
		}

		public bool Movement
		{
			get;
			set;
		}

		public override bool HasSpeed()
		{
			return (Movement);
		}

		public override float DistanceTo(Place lastPlace)
		{
			// Distance is taken from lastPlace to this place, in whatever unit
			// MathHelper.DistanceVincenty returns.
			return (float)MathHelper.DistanceVincenty(new LatLong(lastPlace.Latitude, lastPlace.Longitude), new LatLong(Latitude, Longitude));
		}

	}
}
