/*
 * Returns the default Java time zone's current offset from UTC, daylight saving included.
 */
using System;
using Java.Util;

namespace Cyritro.Misc
{
    public static class TimeExtension
    {
        public static TimeSpan ToTimeZone()
        {
            using (var tz = Java.Util.TimeZone.Default)
            using (var cal = Calendar.GetInstance(tz))
                return TimeSpan.FromMilliseconds(tz.GetOffset(cal.TimeInMillis));
        }
    }
}
