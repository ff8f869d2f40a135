/*
 * Exposes the current GPS position and a rough radius test around a stop. The provider is fetched
 * lazily from the service container and cached. The parameterless-position overload reads the
 * provider's fix and coordinates, then delegates to the coordinate overload. That overload
 * compares squared metre offsets against the squared radius.
 */
using Evteza.Text;
using Evteza.Misc;
using Cyritro.Locations;

namespace Cyritro.RPM.Common
{
    public static class LocationHelper
    {
        /// <summary>
        /// The same factor converts both latitude and longitude differences to metres.
        /// </summary>
        public const double ApproxSurfaceMetresPerDegreeOfArc = 111319.5;

        public enum Bound
        {
            None,
            InSide,
            OutSide
        }

        static IGpsProvider gpsProvider;
        public static IGpsProvider GpsProvider
        {
            get
            {
                // The provider is cached only once non-null, so a null lookup is retried on the
                // next access.
                if (gpsProvider == null)
                {
                    gpsProvider = Evteza.ServiceContainer.GetService<IGpsProvider>();
                }
                return gpsProvider;
            }
        }

        /// <summary>
        /// Gets the current gps location.
        /// </summary>
        /// <returns>The gps location.</returns>
        /// <param name="currentLatitude">Current latitude.</param>
        /// <param name="currentLongitude">Current longitude.</param>
        public static bool GetGpsLocation(ref double currentLatitude, ref double currentLongitude)
        {
            currentLatitude = GpsProvider.Latitude;
            currentLongitude = GpsProvider.Longitude;
            // Coordinates are copied out even without a fix; a non-zero GpsFix in the return value
            // says whether they are usable.
            return GpsProvider.GpsFix != 0;
        }

        public static Bound IsInBound(
            int stopRadius,
            double stopLatitude,
            double stopLongitude)
        {
            // None means no answer was possible, either because there is no provider or because
            // there is no fix.
            if (null == GpsProvider || GpsProvider.GpsFix == 0)
                return Bound.None;
            double currentLatitude = GpsProvider.Latitude;
            double currentLongitude = GpsProvider.Longitude;
            return IsInBound(stopRadius, stopLatitude, stopLongitude, currentLatitude, currentLongitude);
        }

        public static Bound IsInBound(
            int stopRadius,
            double stopLatitude,
            double stopLongitude,
            double currentLatitude,
            double currentLongitude)
        {
            // Squared distances avoid a square root. E.g. radius 100 gives 10000, and a
            // 0.0005-degree latitude offset is about 55.7 m, squared ≈ 3098, so the result is
            // InSide. The radius is an int, so squaring a radius above 46340 overflows.
            int squreArcRadio = stopRadius * stopRadius;
            double diffLatitude = (currentLatitude - stopLatitude) * ApproxSurfaceMetresPerDegreeOfArc;
            double diffLongitude = (currentLongitude - stopLongitude) * ApproxSurfaceMetresPerDegreeOfArc;
            if (diffLatitude * diffLatitude + diffLongitude * diffLongitude <= squreArcRadio)
                return Bound.InSide;
            return Bound.OutSide;
        }
    }
}
