/*
 * Reads speed from the NMEA GPS provider, which it looks up in the service container on first use.
 * Available is true only when the provider exists and its GetSpeed reports success.
 */
using Cyritro.Locations;
using Evteza;

namespace Cyritro.VIM
{
    class NmeaSpeedSource : SpeedSource
    {
        NmeaGpsProvider gpsProvider;
        public NmeaGpsProvider GpsProvider
        {
            get {
                // The lookup repeats on each access until it returns a provider.
                if (gpsProvider == null) {
                    gpsProvider = ServiceContainer.GetService<NmeaGpsProvider>();
                }
                return gpsProvider;
            }
        }

        public override bool Available
        {
            get {
                int speed = 0;
                if (GpsProvider == null) {
                    return false;
                }
                return GpsProvider.GetSpeed(ref speed);
            }
        }

        public override int GetSpeed()
        {
            // Returns 0 if the provider leaves the value unchanged.
            int speed = 0;
            GpsProvider.GetSpeed(ref speed);
            return speed;
        }
    }
}
