/*
 * Computes sunrise and sunset times for a UTC millisecond time and a position, using a twilight
 * altitude of -6 degrees, and decides whether that time is night. CalculateTwilight stores its
 * results in mSunrise, mSunset and State. TestNight reuses those stored values until the next
 * calculation. A value of -1 in both time fields marks a day on which the sun never crosses that
 * altitude.
 */
using System;

namespace Cyritro.Theme
{
    public class TwilightCalculator
    {
        private const float DEGREES_TO_RADIANS = ((float)(Math.PI / 180));
        private const float J0 = 0.0009f;
        private const float ALTITUDE_CORRECTION_CIVIL_TWILIGHT = (float)(-6 * DEGREES_TO_RADIANS);
        private const float C1 = 0.0334196f;
        private const float C2 = 0.000349066f;
        private const float C3 = 0.000005236f;
        private const float OBLIQUITY = 0.4092797f;
        /// <summary>
        /// Millisecond offset subtracted from input times so that n counts days from this point. It
        /// is added back to the computed sunrise and sunset.
        /// </summary>
        private const long UTC_2000 = 946728000000L;

        public bool State { get; private set; }
        /// <summary>
        /// Sunset and sunrise in UTC milliseconds, or -1 when the last calculation found no
        /// crossing.
        /// </summary>
        public double mSunset;
        public double mSunrise;

        public TwilightCalculator()
        {

        }

        public virtual bool CalculateTwilight(long time, double latiude, double longitude)
        {
            // Fractional days since UTC_2000, dividing by 86,400,000 milliseconds per day.
            double n = ((double)time - UTC_2000) / TimeSpan.FromDays(1).TotalMilliseconds;


            double M = 6.240059852600098 + n * 0.017201969400048256;
            double L = (M + C1 * Math.Sin(M) + C2 * Math.Sin(2 * M) + (double)C3 * Math.Sin(3 * M) + 1.7965930700302124 + Math.PI);

            // Longitude as a fraction of a day, with its sign reversed. For example, longitude 90
            // gives -0.25.
            double Jnoon = -longitude / 360;
            // Rounding n - J0 - Jnoon picks the nearest whole day count. The offsets are then
            // added back, so the transit falls on the day nearest the input time.
            double Jtransit = Math.Round(n - J0 - Jnoon) + J0 + Jnoon + 0.0053f * Math.Sin(M) + -0.006899999920278788 * Math.Sin(2 * L);

            double dec = Math.Asin(Math.Sin(L) * Math.Sin(OBLIQUITY));

            double latRad = latiude * DEGREES_TO_RADIANS;

            double cosDelta = (Math.Sin(ALTITUDE_CORRECTION_CIVIL_TWILIGHT) - Math.Sin(latRad) * Math.Sin(dec))
                    / (Math.Cos(latRad) * Math.Cos(dec));


            // A cosine at or above 1 means the sun stays below the twilight altitude all day, so
            // the result is night (true). At or below -1 it never drops below that altitude, so
            // the result is day (false). Both cases set the times to -1.
            if (cosDelta >= 1.0)
            {
                State = true;
                mSunset = -1;
                mSunrise = -1;
                return State;
            }
            else if (cosDelta <= -1.0)
            {
                State = false;
                mSunset = -1;
                mSunrise = -1;
                return State;
            }
            else
            {

                // Half the time spent above the altitude, as a fraction of a day. For example,
                // cosDelta 0 gives acos = π/2 and delta = 0.25, so sunset is 6 hours after transit
                // and sunrise 6 hours before.
                float delta = (float)(Math.Acos(cosDelta) / (Math.PI * 2));
                mSunset = Math.Round((Jtransit + delta) * TimeSpan.FromDays(1).TotalMilliseconds) + UTC_2000;
                mSunrise = Math.Round((Jtransit - delta) * TimeSpan.FromDays(1).TotalMilliseconds) + UTC_2000;
                State = TestNight(time);
                return State;
            }
        }

        public bool TestNight(long time)
        {
            // Without sunrise and sunset times the last calculated state holds; otherwise night is
            // any time outside the open interval between sunrise and sunset.
            if (mSunrise == -1 && mSunset == -1)
                return State;
            return !(mSunrise < time && mSunset > time);
        }
    }
}
