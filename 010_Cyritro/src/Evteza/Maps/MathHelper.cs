using System;
using System.Globalization;

namespace Evteza.Maps
{
    /// <summary>
    /// Stateless helpers. Angles are in degrees unless the parameter says radians, and distances
    /// are in metres unless the method name gives another unit.
    /// </summary>
    public class MathHelper
    {
        //MathHelper dependencies.
        private const int EARTH_RADIUS = 6378135;
        /// <summary>
        /// Relative change in lambda below which the Vincenty iteration stops.
        /// </summary>
        private const double EPSILON = 1E-13;

        /// <summary>
        /// Convert object to decimal that supports ',' as well as '.' according to teh current CULTURE
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            // Convert.ToDecimal parses with the current culture. In a comma-decimal culture a '.'
            // would not be taken as the decimal point, so it is swapped first. A null value throws
            // on ToString.
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ","
                ? Convert.ToDecimal(value.ToString().Replace(".", ","))
                : Convert.ToDecimal(value); ;
        }

        /// <summary>
        /// Converts KNOTS to MPH.
        /// </summary>
        /// <param name="Knots">Knots.</param>
        public static decimal KnotsToMph(decimal Knots)
        {
            return (Knots * 1.151M);
        }


        /// <summary>
        /// Converts KNOTS to KPH.
        /// </summary>
        /// <param name="Knots">Knots.</param>
        public static decimal KnotsToKph(decimal Knots)
        {
            // For example, 10 knots gives 18.52 km/h.
            return (Knots * 1.852M);
        }

        /// <summary>
        /// Converts meteres to feet.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToFeet(decimal metres)
        {
            return (metres * 3.280839895013122M);
        }

        /// <summary>
        /// Converts meteres to inches.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToInches(decimal metres)
        {
            return (metres * 39.37007874015748M);
        }

        /// <summary>
        /// Converts meteres to yards.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToYards(decimal metres)
        {
            return (metres * 1.0936132983377087M);
        }

        /// <summary>
        /// Converts meteres to kilometers.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToKM(decimal metres)
        {
            return (metres * 0.001M);
        }
        
        /// <summary>
        /// Converts meteres to centimetre.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToCm(decimal metres)
        {
            return (metres * 100M);
        }

        /// <summary>
        /// Converts meteres to millimetre.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToMm(decimal metres)
        {
            return (metres * 1000M);
        }

        /// <summary>
        /// Converts meteres to miles.
        /// </summary>
        /// <param name="metres">Meteres.</param>
        public static decimal MetersToMiles(decimal metres)
        {
            return (metres * 0.0006213711922373347M);
        }

        /// <summary>
        /// Converts km to miles.
        /// </summary>
        /// <param name="km">Kilometers.</param>
        public static decimal KmToMiles(decimal km)
        {
            return (km * 0.6213711922373347M);
        }

        /// <summary>
        /// Converts nm to meters.
        /// </summary>
        /// <param name="nm">Nautical miles.</param>
        public static decimal NmToMeters(decimal nm)
        {
            return (nm * 1852M);
        }

        /// <summary>
        /// Converts nm to miles.
        /// </summary>
        /// <param name="nm">Nautical miles.</param>
        public static decimal NmToMiles(decimal nm)
        {
            return (nm * 1.151M);
        }

        //Converts fraction degrees to degrees
        public static decimal FractionalToDecimalDegrees(decimal decin)
        {
            // Input is in DDDMM.mmmm form. For example, 5130.5000 formats as "05130.5000", giving
            // degrees 051, minutes 30 and fraction 0.5000, so 51 + 30.5/60 = 51.508333. The sign
            // is taken off first and restored at the end, and the format rounds the input to four
            // decimals.
            decimal ddegrees;
            bool isPositive = decin > Decimal.Zero;
            string strdec = Math.Abs(decin).ToString("00000.0000");
            // The format above writes the culture's separator, so it is searched for instead of a
            // literal '.'.
            int dpntPos = strdec.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            // Prefixing "0" turns ".5000" into "0.5000", and ToDecimal copes with either
            // separator.
            decimal decmin = ToDecimal("0" + strdec.Substring(dpntPos));
            decimal minutes = ToDecimal(strdec.Substring(dpntPos - 2, 2));
            decimal degrees = ToDecimal(strdec.Substring(0, dpntPos - 2));

            ddegrees = degrees + (minutes + decmin) / 60;

            return isPositive ? ddegrees : -ddegrees;
        }

        //Converts decimal degrees to fraction degrees
        public static decimal DecimalToFractionalDegrees(decimal dec)
        {
            // Inverse of FractionalToDecimalDegrees: 51.508333 gives 51 * 100 + 30.5000 =
            // 5130.5000. Truncate goes toward zero, so a negative input gives negative degrees and
            // minutes, e.g. -5130.5.
            decimal dtemp = Decimal.Truncate(dec);
            decimal ftemp = (dec - dtemp) * 60;

            ftemp = Math.Round(ftemp, 4);

            return dtemp * 100 + ftemp;
        }
       
        /// <summary>
        /// Input is in DDDMM.mmmm form, as in FractionalToDecimalDegrees. 5130.5000 gives
        /// "051°30'30.00\"". The sign is dropped, so the hemisphere must be shown by the caller.
        /// </summary>
        public static string DecimalToSexagesimal(decimal inputdata)
        {
            string dd = Math.Abs(inputdata).ToString("00000.0000");
            string degrees = dd.Substring(0, 3);
            string minutes = dd.Substring(3, 2);
            decimal decmin = ToDecimal(dd.Substring(5));

            // Fractional minutes become seconds: 0.5 * 60 = 30.00.
            decmin = Math.Round(decmin * 60, 2);

            return degrees + "°" + minutes + "'" + decmin.ToString("00.00") + "\"";
        }

        #region Heading Calculation
        /// <summary>
        ///     Makes sure that an angle is within -180 to 180 range.
        /// </summary>
        /// <param name="angle">Input angle.</param>
        /// <returns>An angle that is in -180 to 180 range.</returns>
        public static double FixLongitudinalAngle(double angle)
        {
            // Each pass moves one full turn, so very large inputs take many passes. 190 gives
            // -170, and both -180 and 180 are left as they are.
            while (angle < -180)
            {
                angle += 360;
            }

            while (angle > 180)
            {
                angle -= 360;
            }

            return angle;
        }


        /// <summary>
        ///     Makes sure that an angle is within -90 to 90 range.
        /// </summary>
        /// <param name="angle">Input angle.</param>
        /// <returns>An angle that is in -90 to 90 range.</returns>
        public static double FixLatitudinalAngle(double angle)
        {
            angle = FixLongitudinalAngle(angle);

            while (angle < -90)
            {
                angle = -180 - angle;
            }

            while (angle > 90)
            {
                angle = 180 - angle;
            }

            return angle;
        }

        /// <summary>
        ///     Converts an angle in degrees into an angle in radians.
        /// </summary>
        /// <param name="degrees">Input angle.</param>
        /// <returns>An angle in radians.</returns>
        public static double DegreesToRadians(double degrees)
        {
            // For example, 90 gives π/2.
            return degrees == 0.0 ? degrees : degrees * Math.PI / 180;
        }

        /// <summary> 
        ///     Converts an angle from radians into degrees.
        /// </summary> 
        /// <param name="radains">Input angle.</param> 
        /// <returns>An angle in degrees.</returns> 
        public static double RadiansToDegrees(double radains)
        {
            return radains == 0.0 ? radains : radains / Math.PI * 180;
        }

        /// <summary>
        ///     Makes sure that an angle is within 0 to 2*PI range.
        /// </summary>
        /// <param name="radians">Input angle.</param>
        /// <returns>An angle that is in 0 to 2*PI range.</returns>
        public static double NormaliseAngle(double radians)
        {
            // C# % keeps the sign of the dividend, so negative results are lifted by one turn:
            // -π/2 gives 3π/2. The result lies in [0, 2π).
            radians %= 2 * Math.PI;

            return radians >= 0 ? radians : radians + 2 * Math.PI;
        }

        /// <summary>
        ///     Calculates the angle of the reverse azimuth of the provided angle.
        /// </summary>
        /// <param name="radians">Input angle.</param>
        /// <returns>Reverse angle.</returns>
        public static double ReverseAngle(double radians)
        {
            // For example, π/4 gives 5π/4.
            return NormaliseAngle(radians + Math.PI);
        }
        #endregion

        #region Distance Calculation
        /// <summary>
        ///     Calculates the distance (in meters) between two points on the map using the Vincenty's Formula.
        /// </summary>
        /// <param name="origin">Source position.</param>
        /// <param name="destination">Destination position.</param>
        /// <returns>Distance in meters.</returns>
        public static double DistanceVincenty(LatLong origin, LatLong destination)
        {

            // WGS-84 semi-major axis, semi-minor axis and flattening.
            const double majorRadius = 6378137;
            const double minorRadius = 6356752.3142;
            const double flattening = 1 / 298.257223563;

            double L, U1, U2, sU1, cU1, sU2, cU2, l, pl, sigma;
            double A, C, B;
            double c2sigma_m, deltaSigma;

            double latitude1 = DegreesToRadians(origin.Latitude);
            double latitude2 = DegreesToRadians(destination.Latitude);

            double longitude1 = DegreesToRadians(origin.Longitude);
            double longitude2 = DegreesToRadians(destination.Longitude);

            double majRadSquared = majorRadius * majorRadius;
            double minRadSquared = minorRadius * minorRadius;
            // Second eccentricity squared, (a² − b²) / b², which feeds u².
            double eSquared = (majRadSquared - minRadSquared) / minRadSquared; ;

            L = longitude2 - longitude1;

            // Reduced latitudes on the auxiliary sphere.
            U1 = Math.Atan((1 - flattening) * Math.Tan(latitude1));
            U2 = Math.Atan((1 - flattening) * Math.Tan(latitude2));
            sU1 = Math.Sin(U1);
            cU1 = Math.Cos(U1);
            sU2 = Math.Sin(U2);
            cU2 = Math.Cos(U2);

            l = L;
            A = 0.0;
            B = 0.0;
            sigma = 0.0;
            deltaSigma = 0.0;
            // At most 20 passes. If lambda has not settled, for example for nearly antipodal
            // points, the last pass's A, sigma and deltaSigma are used. The iteration > 1 test
            // forces at least three passes. When l stays 0, on a shared meridian, err is NaN and
            // all 20 passes run.
            for (int iteration = 0; iteration < 20; iteration++)
            {
                pl = l;
                double sinl = Math.Sin(l);
                double cosl = Math.Cos(l);
                double sinSqSigma = (cU2 * sinl) * (cU2 * sinl) + (cU1 * sU2 - sU1 * cU2 * cosl) * (cU1 * sU2 - sU1 * cU2 * cosl);
                double sinSigma = Math.Sqrt(sinSqSigma);
                double cosSigma = sU1 * sU2 + cU1 * cU2 * cosl;
                sigma = Math.Atan2(sinSigma, cosSigma);
                // Coincident points give sinSigma 0. The guard avoids 0/0, and the distance comes
                // out as 0.
                double sinAlpha = (sinSqSigma == 0) ? 0.0 : cU1 * cU2 * sinl / sinSigma;
                double cosAlpha = Math.Cos(Math.Asin(sinAlpha));
                double cosSqAlpha = cosAlpha * cosAlpha;
                // cos²α is 0 for lines along the equator, where the cos 2σm term is taken as 0.
                c2sigma_m = (cosSqAlpha == 0) ? 0.0 : cosSigma - 2 * sU1 * sU2 / cosSqAlpha;
                double uSquared = cosSqAlpha * eSquared;
                double c2cm = c2sigma_m * c2sigma_m;
                A = 1 + uSquared / 16384 * (4096 + uSquared * (-768 + uSquared * (320 - 175 * uSquared)));
                B = uSquared / 1024 * (256 + uSquared * (-128 + uSquared * (74 - 47 * uSquared)));
                deltaSigma = B * sinSigma * (c2sigma_m + B / 4 * (cosSigma * (-1 + 2 * c2cm) - B / 6 * c2sigma_m * (-3 + 4 * sinSqSigma) * (-3 + 4 * c2cm)));
                C = flattening / 16 * cosSqAlpha * (4 + flattening * (4 - 3 * cosSqAlpha));
                l = L + (1 - C) * flattening * sinAlpha * (sigma + C * sinSigma * (c2sigma_m + C * cosSigma * (-1 + 2 * c2cm)));
                double err = Math.Abs((l - pl) / l);
                if (iteration > 1 && err < EPSILON)
                    break;
            }

            // s = b · A · (σ − Δσ), in metres.
            double dist = minorRadius * A * (sigma - deltaSigma);

            return dist;  //converted meter
        }

        /// <summary>
        ///     Calculates the distance (in meters) between two points on the map using the Haversine Formula.
        /// </summary>
        /// <param name="origin">Source position.</param>
        /// <param name="destination">Destination position.</param>
        /// <returns>Distance in meters.</returns>
        public static double DistanceHaversine(LatLong origin, LatLong destination)
        {
            // Spherical model using EARTH_RADIUS in metres. There is no iteration, unlike
            // DistanceVincenty.
            return EARTH_RADIUS * AngularDistance(origin, destination);
        }

        /// <summary>
        ///     The calculation method for the Haversine formula.
        /// </summary>
        /// <param name="point1">Source position.</param>
        /// <param name="point2">Destination position.</param>
        /// <returns>Angular distance.</returns>
        public static double AngularDistance(LatLong point1, LatLong point2)
        {
            // Returns the central angle in radians. Points one degree of latitude apart give π/180
            // ≈ 0.017453, which times 6378135 is about 111,319 m.
            double lat1 = DegreesToRadians(point1.Latitude);
            double lat2 = DegreesToRadians(point2.Latitude);
            double lat = DegreesToRadians(point2.Latitude - point1.Latitude);
            double lon = DegreesToRadians(point2.Longitude - point1.Longitude);

            double asvar = Math.Pow(Math.Sin(lat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(lon / 2), 2);
            return 2 * Math.Atan2(Math.Sqrt(asvar), Math.Sqrt(1 - asvar));
        }

        ////<summary>
        /// Calorcuate the distance between two points from  the given lat long in any unit based on the unit parameter
        ///</summary>
        ///<returns></returns> 
        public static double CalculateDistance(LatLong pos1, LatLong pos2, Units unit) {
            // Spherical law of cosines. The raw result is in nautical miles, since one degree of
            // arc is 60 nm, and units not listed in the switch return that value.
            double lat1 = pos1.Latitude;
            double lat2 = pos2.Latitude;
            double lon1 = pos1.Longitude;
            double lon2 = pos2.Longitude;
            double distance;

            // Identical points return early because rounding can push theta just above 1, and Acos
            // would then give NaN.
            if ((lat1 == lat2) && (lon1 == lon2)) {
                return 0;
            } else {
                // π / 180, converting degrees to radians.
                double FactorPI = (double)0.017453292519943295;
                lat1 *= (double)(FactorPI);
                lat2 *= (double)(FactorPI);
                lon1 *= (double)(FactorPI);
                lon2 *= (double)(FactorPI);

                double radtmp = Math.Sin(lat1) * Math.Sin(lat2);
                double theta = Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(lon2 - lon1) + radtmp;

                // Arc in degrees times 60 gives nautical miles: 1° gives 60 nm.
                distance = (double)60.0 * ((Math.Acos(theta)) / FactorPI);
            }

            switch (unit) {
                case Units.Kilometers:
                    return (double)NmToMeters((decimal)distance) / 1000;
                case Units.Knots:
                    return (double)ToDecimal((decimal)distance);
                case Units.Miles:
                    return (double)NmToMiles((decimal)distance);
            }

            return distance;
        }

        #endregion

        #region Heading and Position Calculation

        /// <summary>
        ///     Calculates the azimuthal bearing (heading) of the travel from origin to destination.
        /// </summary>
        /// <remarks>This calculation assumes a straight line on mercator projection.</remarks>
        /// <param name="origin">Source position.</param>
        /// <param name="destination">Destination position.</param>
        /// <returns>Heading in degrees.</returns>
        public static double Heading(LatLong origin, LatLong destination)
        {
            // 0 is north, and the angle increases clockwise. NormaliseAngle keeps the result in
            // [0, 360). Due east along the equator gives 90, and identical points give 0.
            double lat1 = DegreesToRadians(origin.Latitude);
            double lat2 = DegreesToRadians(destination.Latitude);

            double cosLat2 = Math.Cos(lat2);
            double diffLong = DegreesToRadians(destination.Longitude - origin.Longitude);

            return RadiansToDegrees(
                NormaliseAngle(
                    Math.Atan2(Math.Sin(diffLong) * cosLat2, Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * cosLat2 * Math.Cos(diffLong))));
        }

        /// <summary>
        ///     Returns the point at given fraction between origin and destination.
        ///     If fraction is 0, origin is returned.
        ///     If fraction is 1, destination is returned.
        /// </summary>
        /// <remarks>
        ///     If f = d / D, where d = distance from the start of the line, and D = total distance of the line, this version
        ///     returns an interior point along the great circle defined by the line.
        /// </remarks>
        /// <param name="origin">Source position.</param>
        /// <param name="destination">Destination position.</param>
        /// <param name="fraction">Fractional part, between 0 and 1.</param>
        /// <returns>A position along the given fraction.</returns>
        public static LatLong IntermediatePoint(LatLong origin, LatLong destination, double fraction)
        {
            // Origin and destination must be distinct and not antipodal, because sin of their
            // angular distance is the divisor below.
            if (fraction > 1.0 || fraction < 0)
                throw new ArgumentOutOfRangeException("fraction must be between 0 and 1");

            double lat1 = DegreesToRadians(origin.Latitude);
            double lat2 = DegreesToRadians(destination.Latitude);
            double lon1 = DegreesToRadians(origin.Longitude);
            double lon2 = DegreesToRadians(destination.Longitude);

            double cosLat1 = Math.Cos(lat1);
            double cosLat2 = Math.Cos(lat2);

            double angularDistance = AngularDistance(origin, destination);

            double sinAngularDistance = Math.Sin(angularDistance);
            double a = Math.Sin((1 - fraction) * angularDistance) / sinAngularDistance;
            double b = Math.Sin(fraction * angularDistance) / sinAngularDistance;

            // Interpolates between the two positions as 3-D unit vectors and converts back with
            // atan2. Fraction 0.5 gives the midpoint.
            double x = a * cosLat1 * Math.Cos(lon1) + b * cosLat2 * Math.Cos(lon2);
            double y = a * cosLat1 * Math.Sin(lon1) + b * cosLat2 * Math.Sin(lon2);
            double z = a * Math.Sin(lat1) + b * Math.Sin(lat2);

            LatLong intermediate = new LatLong(origin);
            intermediate.SetLatLng(
                RadiansToDegrees(Math.Atan2(z, Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2)))),
                RadiansToDegrees(Math.Atan2(y, x)));

            return intermediate;
        }

        /// <summary>
        ///     Calculates the position of the given distance and heading from origin.
        /// </summary>
        /// <remarks>
        ///     This calculation is only correct when true direction (or mean direction is provided instead of magnetic).
        /// </remarks>
        /// <param name="origin">
        ///     The origin for the calculations.
        /// </param>
        /// <param name="heading">
        ///     The heading in degrees.
        /// </param>
        /// <param name="distance">
        ///     The distance in meters.
        /// </param>
        /// <returns>
        ///     A new geographic coordinate corresponding to the destination.
        /// </returns>
        public static LatLong Destination(LatLong origin, double heading, double distance)
        {
            // Spherical model using EARTH_RADIUS. Heading 0 and 111,319 m from (0, 0) gives about
            // (1, 0).
            double lat1 = DegreesToRadians(origin.Latitude);
            double lon1 = DegreesToRadians(origin.Longitude);

            double sinLat1 = Math.Sin(lat1);

            // distance
            double dist = distance / EARTH_RADIUS;

            // Heading in degrees becomes a bearing in radians.
            double brng = DegreesToRadians(heading);

            double sinDist = Math.Sin(dist);
            double cosDist = Math.Cos(dist);

            double lat2 = Math.Asin(sinLat1 * cosDist + Math.Cos(lat1) * sinDist * Math.Cos(brng));
            // The longitude is the origin plus an offset and is not wrapped, so crossing 180 can
            // give e.g. 181. FixLongitudinalAngle brings it into range.
            return new LatLong(origin)
            {
                Latitude = RadiansToDegrees(lat2),
                Longitude = RadiansToDegrees(Math.Atan2(Math.Sin(brng) * sinDist * Math.Cos(lat2), (cosDist - sinLat1 * Math.Sin(lat2)))) + origin.Longitude //Destination longitude
            };
        }

        #endregion
    }
}
