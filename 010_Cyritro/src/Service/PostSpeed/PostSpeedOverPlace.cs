/*
 * Carries an over-speed event as a Place: the position, the averaged vehicle speed in Speed, the
 * road limit in PostSpeed, and IsOverSpeed telling whether the limit was just exceeded or cleared.
 */
using Cyritro.Locations;

namespace Cyritro.Service.PostSpeed
{
    public class PostSpeedOverPlace : Place
    {
        public float PostSpeed { get; private set; }
        public bool IsOverSpeed { get; set; }

        public PostSpeedOverPlace(double latitude, double longitude, float vehicleSpeed, int roadSpeedLimit)
        {
            Latitude = latitude;
            Longitude = longitude;
            Speed = vehicleSpeed;
            this.PostSpeed = roadSpeedLimit;
        }

        public override float DistanceTo(Place lastPlace)
        {
            return 0;
        }

        public override bool HasSpeed()
        {
            return true;
        }
    }
}
