// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A time zone is the machine's own zone.
using System;

namespace Java.Util
{
	public class TimeZone : Java.Lang.Object
	{
		readonly TimeZoneInfo zone;

		TimeZone (TimeZoneInfo zone)
		{
			this.zone = zone;
		}

		public static TimeZone Default => new TimeZone (TimeZoneInfo.Local);

		/// <summary>Offset from UTC in milliseconds at the given time (ms since the epoch).</summary>
		public int GetOffset (long date)
		{
			var utc = DateTimeOffset.FromUnixTimeMilliseconds (date).UtcDateTime;
			return (int)zone.GetUtcOffset (utc).TotalMilliseconds;
		}
	}
}
