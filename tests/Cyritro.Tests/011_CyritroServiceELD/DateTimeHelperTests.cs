/*
 * Checks the ELD DateTime extension methods against a custom Pacific zone with fixed daylight
 * rules, so the results don't depend on the machine's time zone data.
 */
using System;
using Cyritro.Service.ELD;
using Xunit;

namespace Cyritro.Tests.ELD
{
	public class DateTimeHelperTests
	{
		static DateTime Utc(int month, int day, int hour, int minute = 0, int second = 0)
		{
			return new DateTime(2024, month, day, hour, minute, second, DateTimeKind.Utc);
		}

		// UTC-8 with daylight time (UTC-7) from the second Sunday of March to the first Sunday of November.
		static readonly TimeZoneInfo Pacific = TimeZoneInfo.CreateCustomTimeZone("Test Pacific", TimeSpan.FromHours(-8), "Test Pacific", "PST", "PDT",
			new[] { TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(DateTime.MinValue.Date, DateTime.MaxValue.Date, TimeSpan.FromHours(1),
				TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 3, 2, DayOfWeek.Sunday),
				TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 11, 1, DayOfWeek.Sunday)) });

		[Fact]
		public void DayBoundaries_FollowTheDriversZone()
		{
			// 8 PM on 17 January in the zone.
			var utc = Utc(1, 18, 4);

			// Midnight on 17 January is 00:00 PST, which is 08:00 UTC; the day ends at 23:59:59
			// PST, which is 07:59:59 UTC on 18 January; midnight on 1 July falls in PDT (UTC-7),
			// so 07:00 UTC.
			Assert.Equal(Utc(1, 17, 8), utc.GetLocalMidnightUTC(Pacific));
			Assert.Equal(Utc(1, 18, 7, 59, 59), utc.GetEndOfDayUtc(Pacific));
			Assert.Equal(Utc(7, 1, 7), new DateTime(2024, 7, 1).GetUtcTime(Pacific));
		}

		[Fact]
		public void AddDaysToUTCTime_KeepsTheLocalClockAcrossDaylightChange()
		{
			// 06:00 PST on 9 March; the clocks go forward on 10 March.
			var next = Utc(3, 9, 14).AddDaysToUTCTime(Pacific, 1);

			// 06:00 on 10 March is already 06:00 PDT after the change, which is 13:00 UTC, an hour
			// less than adding 24 hours.
			Assert.Equal(Utc(3, 10, 13), next);
			Assert.Equal(DateTimeKind.Utc, next.Kind);
		}

		[Fact]
		public void DaysBetween_CountsWholeDaysTowardZero()
		{
			var start = Utc(1, 10, 12);

			// 47 hours is 1.96 days, truncated to 1; counted backwards it gives -1, not -2.
			Assert.Equal(1, start.DaysBetween(start.AddHours(47)));
			Assert.Equal(-1, start.DaysBetween(start.AddHours(-47)));
		}
	}
}
