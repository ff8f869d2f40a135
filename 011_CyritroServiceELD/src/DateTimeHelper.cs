using System;

namespace Cyritro.Service.ELD
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Converts current instance of Utc time into Local time, based on given TimeZone info
        /// </summary>
        public static DateTime GetLocalTime(this DateTime utcTime, TimeZoneInfo tzInfo)
        {
            return TimeZoneInfo.ConvertTime(utcTime, tzInfo);
        }

		/// <summary>
		/// Convert dateTime from Local to Utc time, based on given TimeZone information
		/// </summary>
		public static DateTime GetUtcTime(this DateTime localTime, TimeZoneInfo tzInfo)
        {
            // Subtracts the zone's offset at the local wall-clock time, so the result is tagged
            // Utc even though the input may be Unspecified. Example: local 00:00 with offset -8h
            // gives 08:00 UTC.
            return DateTime.SpecifyKind(localTime.Subtract(tzInfo.GetUtcOffset(localTime)), DateTimeKind.Utc);
        }

        /// <summary>
        /// Get Midnight time in Utc time zone for the current time, based on given Time zone info.
        /// Eg.. If the timeZone is PST and the current time is 8PM.01.18, then
        /// it should return 12:00AM.18 in PST time, which is 8:00AM.18 in UTC Time. 
        /// </summary>
        public static DateTime GetLocalMidnightUTC(this TimeZoneInfo tzInfo)
        {
            return GetLocalMidnightUTC(DateTime.UtcNow, tzInfo);
        }

		public static DateTime GetLocalMidnightUTC(this DateTime utcDate, TimeZoneInfo tzInfo)
		{
			var dd = utcDate.GetLocalTime(tzInfo);
			var ddd = dd.Date;
			// Converting local midnight back to UTC keeps the day boundary in the given zone, not
			// in UTC.
			return ddd.GetUtcTime(tzInfo);
		}

		/// <summary>
		/// Get Days between two dates
		/// </summary>
		/// <returns>Count of days. Fractions are discarded</returns>
		public static int DaysBetween(this DateTime d1, DateTime d2)
        {
            // The cast truncates toward zero, so 1.9 days gives 1 and -1.9 gives -1. The result is
            // negative when d2 is before d1.
            return (int) d2.Subtract(d1).TotalDays;
        }

        public static DateTime AddDaysToUTCTime(this DateTime utcTime, TimeZoneInfo tzInfo, int addDays)
        {
                // Days are added in local time, so the local time of day is kept across a change
                // in UTC offset.
                return utcTime.GetLocalTime(tzInfo).AddDays(addDays).GetUtcTime(tzInfo);
        }

        public static DateTime GetEndOfDayUtc(this DateTime utcTime, TimeZoneInfo tzInfo)
        {
            var startOfDay = utcTime.GetLocalTime(tzInfo).Date;
            // End of day is one second before the next local midnight, so the last second is
            // 23:59:59.
            var endOfDay = startOfDay.AddDays(1).AddSeconds(-1);
            return endOfDay.GetUtcTime(tzInfo);
        }
    }
}
