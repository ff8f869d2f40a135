using System;
using System.Globalization;

namespace Evteza
{
    /// <summary>
    /// Unix-epoch counts and the time texts used by logs.
    /// </summary>
    public static class DateTimeHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Offset of local time from UTC; the host may replace it with its own zone lookup.
        /// </summary>
        public static Func<TimeSpan> RetrieveTimeZone = delegate { return DateTime.Now - DateTime.UtcNow; };

        public static long GetTimeSecs(this DateTime time)
        {
            return GetTimeMillis(time) / 1000;
        }

        public static long GetTimeMillis(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static string GetTimeStamp(DateTime time)
        {
            return time.ToString("MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// "HH:mm:ss", or "HH:mm" without seconds; whole days count as hours.
        /// </summary>
        public static string SpanToString(TimeSpan ts, bool withSeconds)
        {
            return withSeconds
                ? string.Format("{0:D2}:{1:D2}:{2:D2}", (int)ts.TotalHours, ts.Minutes, ts.Seconds)
                : string.Format("{0:D2}:{1:D2}", (int)ts.TotalHours, ts.Minutes);
        }

        public static string GetTimeFormatted(DateTime time)
        {
            return time.ToString("HH:mm:ss");
        }

        /// <summary>
        /// SMDP time field, "HHmmss", or "HHmmss.fff" with milliseconds.
        /// </summary>
        public static string GetTimeFormatted(this DateTime time, bool withMillis)
        {
            return time.ToString(withMillis ? "HHmmss.fff" : "HHmmss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// SMDP date field, "ddMMyy".
        /// </summary>
        public static string GetDateFormatted(this DateTime time)
        {
            return time.ToString("ddMMyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// UTC instant from seconds since 1970.
        /// </summary>
        public static DateTime GetDateTime(long secs)
        {
            return Epoch.AddSeconds(secs);
        }

        /// <summary>
        /// ISO 8601 text of the instant in UTC; a time of unspecified kind is taken as local.
        /// </summary>
        public static string GetIsoTimeString(this DateTime time)
        {
            return time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads ISO 8601 text back, as UTC or as local time. Text in another form throws.
        /// </summary>
        public static DateTime ParseIsoTime(this string iso, bool utc)
        {
            var time = DateTime.Parse(iso, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
            return utc ? time : time.ToLocalTime();
        }
    }
}
