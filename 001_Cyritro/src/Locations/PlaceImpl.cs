/*
 * Snapshots an Android Location into a Place. It combines the coordinates, motion and accuracy
 * with the current GpsState fix and satellite count, and keeps the Location for distance and speed
 * queries.
 */
using System;
using Android.Locations;
using System.Runtime.CompilerServices;

namespace Cyritro.Locations
{
    public class PlaceImpl : Place
    {
        readonly Location location;

        public PlaceImpl(Location location, int count) : base(location)
        {
            this.location = location;
            Latitude = location.Latitude;
            Longitude = location.Longitude;
            // Altitude is stored as an absolute value, so negative altitudes become positive.
            Altitude = Math.Abs(location.Altitude);
            Bearing = location.Bearing;
            Count = count;
            GpsFix = GpsState.This.GpsFix;
            SatellitesUsed = GpsState.This.SatellitesUsed;
            Speed = location.Speed;
            Accuracy = location.Accuracy;
            Time = location.Time;
        }
    
        public override float DistanceTo(Place lastPlace)
		{
			var p = lastPlace as PlaceImpl;
			return location.DistanceTo(p.location);
		}
    
        public override bool HasSpeed()
        {
            return location.HasSpeed;
        }
    }
}
