/*
 * Holds a latitude, a longitude and a validity flag, which are set together or copied from another
 * position or from a route target.
 */
using Evteza.Text.Smdp;

namespace Cyritro.Service
{
    public class GpsPosition
    {
        private bool valid;
        private double latitude, longitude;
        public bool Valid { get { return valid; } set { valid = value; } }
        public double Latitude { get { return latitude; } set { latitude = value; } }
        public double Longitude { get { return longitude; } set { longitude = value; } }

        public GpsPosition()
        {
            // A default position is marked valid, with both coordinates at zero.
            valid = true;
        }

        public GpsPosition(bool gpsFix, double lat, double lon)
        {
            SetPosition(gpsFix, lat, lon);
        }

        public GpsPosition(IRouteTo target)
        {
            // A route target's coordinates are always treated as a valid fix.
            SetPosition(true, target.Latitude, target.Longitude);
        }

        public void SetPosition(GpsPosition gpsPosition)
        {
            // Copies the other position's fields directly, so the copy keeps that position's
            // validity flag.
            SetPosition(gpsPosition.valid, gpsPosition.latitude, gpsPosition.longitude);
        }

        public void SetPosition(bool gpsFix, double lat, double lon)
        {
            valid = gpsFix;
            latitude = lat;
            longitude = lon;
        }
    }
}
