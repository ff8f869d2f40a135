/*
 * Runs short, hand-built duty-status logs through ELDDriverHoursEngine using Log.Run, then checks
 * the shift, cycle, break and workday results. Times are given as day, hour and minute offsets
 * from Log.Day in UTC, with a fixed "now". FakeDriverInfo supplies the default limits unless a
 * test overrides them. Each item lasts until the next one. The last item stays open: the asserted
 * totals leave its time out, while the rest checks measure it up to "now".
 */
using System;
using System.Linq;
using Cyritro.Service.ELD;
using Xunit;
using static Cyritro.Tests.ELD.Log;

namespace Cyritro.Tests.ELD
{
	public class ELDDriverHoursEngineTests
	{
		static TimeSpan Minutes(double m) { return TimeSpan.FromMinutes(m); }

		[Fact]
		public void DrivingDay_TotalsClosedSpans_AndLeavesTheOpenStatusToTheCaller()
		{
			// On duty 30 plus driving 240 plus driving 120 gives 390 on duty, 360 of it driving;
			// the open on duty from 13:00 to 13:30 adds nothing.
			var engine = Run(new FakeDriverInfo(), At(0, 13, 30),
				Item(0, 6, 0, StatusCode.OnDuty),
				Item(0, 6, 30, StatusCode.Driving),
				Item(0, 10, 30, StatusCode.OffDuty),
				Item(0, 11, 0, StatusCode.Driving),
				Item(0, 13, 0, StatusCode.OnDuty));

			Assert.Equal(0, engine.StartOfShiftIndex);
			Assert.Equal(0, engine.StartOfCycleIndex);
			Assert.Equal(Minutes(360), engine.ShiftDrivingTime);
			Assert.Equal(Minutes(390), engine.ShiftOnDutyTime);
			Assert.Equal(Minutes(360), engine.CycleDrivingTime);
			Assert.Equal(Minutes(390), engine.CycleOnDutyTime);
			Assert.Equal(4, engine.LastItemIndex);
			Assert.Equal(StatusCode.OnDuty, engine.LastDutyStatus);
		}

		[Fact]
		public void RestBreak_QualifiesOnThirtyContiguousMinutes_NotOnTwentyNine()
		{
			// The 150-minute interval is the 90 minutes of driving after the 10:30 break plus the
			// 60 minutes after 12:29. The 29 minutes off duty between them are not counted, and
			// the open 6 minutes off duty from 13:29 are not a break.
			var engine = Run(new FakeDriverInfo(), At(0, 13, 35),
				Item(0, 6, 0, StatusCode.Driving),
				Item(0, 10, 0, StatusCode.OffDuty),
				Item(0, 10, 15, StatusCode.SleeperBerth),
				Item(0, 10, 30, StatusCode.Driving),
				Item(0, 12, 0, StatusCode.OffDuty),
				Item(0, 12, 29, StatusCode.Driving),
				Item(0, 13, 29, StatusCode.OffDuty));

			// 15 min off duty + 15 min sleeper berth make the break; the later 29 min do not.
			Assert.Equal(At(0, 10, 30), engine.LastQualifedBreak);
			Assert.Equal(Minutes(150), engine.RestBreakIntervalTime);
			Assert.False(engine.IsInQualifiedBreak);
		}

		[Fact]
		public void ExplosivesBreak_OnDutyForThirtyMinutes_QualifiesAsARestBreak()
		{
			// With explosives attendance the rest break is logged as on duty, then the break item.
			var driver = new FakeDriverInfo { ExplosiveAttendanceEnable = true, RestBreakComposition = "FS" };
			// RestBreakComposition FS leaves on duty out, yet the 30 minutes on duty qualify here
			// together with the explosives setting and the _30MinBreak item logged at the same
			// instant.
			var engine = Run(driver, At(0, 11, 0),
				Item(0, 6, 0, StatusCode.Driving),
				Item(0, 10, 0, StatusCode.OnDuty),
				Item(0, 10, 0, StatusCode._30MinBreak),
				Item(0, 10, 30, StatusCode.Driving));

			Assert.Equal(At(0, 10, 30), engine.LastQualifedBreak);
		}

		[Fact]
		public void ShiftRest_OfTenHoursAcrossSleeperAndOffDuty_StartsANewShift()
		{
			// Sleeper berth from 15:00 to 19:00 plus off duty from 19:00 to 01:00 make 600
			// minutes, the default 10-hour reset over FS. The shift therefore restarts at the
			// 01:00 drive (index 4) with 240 minutes, and the cycle keeps 60 + 480 + 240 = 780.
			var engine = Run(new FakeDriverInfo(), At(1, 5, 30),
				Item(0, 6, 0, StatusCode.OnDuty),
				Item(0, 7, 0, StatusCode.Driving),
				Item(0, 15, 0, StatusCode.SleeperBerth),
				Item(0, 19, 0, StatusCode.OffDuty),
				Item(1, 1, 0, StatusCode.Driving),
				Item(1, 5, 0, StatusCode.OffDuty));

			Assert.Equal(4, engine.StartOfShiftIndex);
			Assert.Equal(Minutes(240), engine.ShiftOnDutyTime);
			Assert.Equal(Minutes(240), engine.ShiftDrivingTime);
			Assert.Equal(Minutes(780), engine.CycleOnDutyTime);
			var day = Assert.Single(engine.WorkDays);
			Assert.Equal(At(0, 6), day.StartTime);
			Assert.False(day.DayOff);
			Assert.True(day.ShiftEndedOnTime);
		}

		[Fact]
		public void ShiftRest_InProgress_CompletesAtTenHours()
		{
			var items = new[] { Item(0, 6, 0, StatusCode.Driving), Item(0, 10, 0, StatusCode.OffDuty) };

			// At 19:30 the open off duty has lasted 9.5 hours, short of 10, so the shift still
			// holds the drive; at 20:30 it has lasted 10.5 hours, and the shift starts at the rest
			// item.
			var resting = Run(new FakeDriverInfo(), At(0, 19, 30), items);
			Assert.False(resting.IsInShiftRestBreak);
			Assert.Equal(Minutes(240), resting.ShiftDrivingTime);

			var rested = Run(new FakeDriverInfo(), At(0, 20, 30), items);
			Assert.True(rested.IsInShiftRestBreak);
			Assert.Equal(At(0, 10), rested.ShiftRestStartUtc);
			Assert.Equal(1, rested.StartOfShiftIndex);
			Assert.Equal(TimeSpan.Zero, rested.ShiftDrivingTime);
			Assert.Equal(Minutes(240), rested.CycleDrivingTime);

			// A lone item is timed up to now.
			var single = Run(new FakeDriverInfo(), At(0, 21, 0), Item(0, 10, 0, StatusCode.OffDuty));
			Assert.True(single.IsInShiftRestBreak);
			Assert.Equal(StatusCode.OffDuty, single.LastDutyStatus);
		}

		[Theory]
		[InlineData(7200, 2, 360)]
		[InlineData(0, 4, 120)]
		public void CycleRestart_After34Hours_OnlyOncePerMinimumInterval(int minIntervalMinutes, int cycleStart, int cycleMinutes)
		{
			var driver = new FakeDriverInfo { MinimumWorkCycleRestartIntervalMinutes = minIntervalMinutes };
			// Both off-duty spans last 34 hours (2040 minutes). With a 7200-minute minimum, the
			// second rest ends only 38 hours after the first restart and does not restart the
			// cycle, so the cycle from index 2 sums 240 + 120 = 360. With 0, both rests restart
			// the cycle and only the last 120 minutes remain.
			var engine = Run(driver, At(3, 18, 30),
				Item(0, 6, 0, StatusCode.Driving),
				Item(0, 16, 0, StatusCode.OffDuty),
				Item(2, 2, 0, StatusCode.Driving),
				Item(2, 6, 0, StatusCode.OffDuty),
				Item(3, 16, 0, StatusCode.Driving),
				Item(3, 18, 0, StatusCode.OffDuty));

			Assert.Equal(cycleStart, engine.StartOfCycleIndex);
			Assert.Equal(Minutes(cycleMinutes), engine.CycleOnDutyTime);
			Assert.Equal(Minutes(cycleMinutes), engine.CycleDrivingTime);
			Assert.Equal(4, engine.StartOfShiftIndex);
			// Each 34 h rest also closes a workday and adds one whole day off.
			Assert.Equal(new[] { false, true, false, true }, engine.WorkDays.Select(d => d.DayOff).ToArray());
		}

		[Fact]
		public void CycleTotals_CountOnlyTheDaysOfEachCycle()
		{
			// Drive cycle 8 days, on-duty cycle 7 days; restarts disabled.
			var driver = new FakeDriverInfo { WorkCycleRestartMinRestMinutes = 0 };
			// With UTC days, day -7 falls inside the 8-day drive cycle but outside the 7-day
			// on-duty cycle, so only the drive total holds both 120-minute drives; the long gap
			// between them also ends the shift before day 0.
			var engine = Run(driver, At(0, 8, 30),
				Item(-7, 10, 0, StatusCode.Driving),
				Item(-7, 12, 0, StatusCode.OffDuty),
				Item(0, 6, 0, StatusCode.Driving),
				Item(0, 8, 0, StatusCode.OffDuty));

			Assert.Equal(Minutes(240), engine.CycleDrivingTime);
			Assert.Equal(Minutes(120), engine.CycleOnDutyTime);
			Assert.Equal(Minutes(120), engine.ShiftDrivingTime);
		}

		[Theory]
		[InlineData("FS", SBShiftResetOptionType.AfterFirstRest, 0, 540)]
		[InlineData("AB", SBShiftResetOptionType.AfterFirstRest, 3, 240)]
		[InlineData("AB", SBShiftResetOptionType.AfterSecondRest, 5, 0)]
		public void SleeperBerthSplit_MovesTheShiftStart(string sbComposition, SBShiftResetOptionType option, int shiftStart, int shiftDrivingMinutes)
		{
			// Sleeper berth from 06:00 to 13:00 is 420 minutes (period A), and off duty from 17:00
			// to 20:00 is 180 minutes (period B), 600 in total. With FS the shift stays at index 0
			// with 300 + 240 = 540 driving. With AB it moves after the first rest to index 3
			// (240), or after the second rest to the open drive at index 5, which counts 0.
			var driver = new FakeDriverInfo {
				SBDutyShiftCompsition = sbComposition, SBShiftResetOption = option,
				SBPeriodAComposition = "S", SBPeriodAMinRestMinutes = 420,
				SBPeriodBComposition = "FS", SBPeriodBMinRestMinutes = 120,
				SBMinTotalRestTimeMinutes = 600 };
			var engine = Run(driver, At(0, 21, 0),
				Item(0, 0, 0, StatusCode.OnDuty),
				Item(0, 1, 0, StatusCode.Driving),
				Item(0, 6, 0, StatusCode.SleeperBerth),
				Item(0, 13, 0, StatusCode.Driving),
				Item(0, 17, 0, StatusCode.OffDuty),
				Item(0, 20, 0, StatusCode.Driving));

			Assert.Equal(shiftStart, engine.StartOfShiftIndex);
			Assert.Equal(Minutes(shiftDrivingMinutes), engine.ShiftDrivingTime);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void LongShift_IsABigDay_UnlessAdverseConditionsWereLogged(bool adverse)
		{
			var items = new[] {
				Item(0, 6, 0, StatusCode.Driving),
				Item(0, 10, 0, adverse ? StatusCode.AdverseConditions : StatusCode.Driving),
				Item(0, 21, 0, StatusCode.OffDuty),
				Item(1, 7, 0, StatusCode.Driving) };
			// The shift runs from 06:00 to 21:00, 15 hours, past the 840-minute default, and the
			// 10 hours off duty up to 07:00 close it as the only workday; driving is 240 + 660
			// either way.
			var engine = Run(new FakeDriverInfo(), At(1, 7, 30), items);

			var day = Assert.Single(engine.WorkDays);
			Assert.False(day.ShiftEndedOnTime);
			Assert.Equal(!adverse, day.BigDayTaken);
			Assert.Equal(adverse, day.AdverseConditionUsed);
			// The adverse-conditions item continues the drive.
			Assert.Equal(Minutes(900), engine.CycleDrivingTime);
		}

		[Fact]
		public void ShortStatuses_BelowTheThresholds_NeitherStartNorEndWork()
		{
			// The 120 and 55 minutes of driving make the 175 minutes on duty; the break interval
			// runs from 07:00 to 10:00, including the 5 minutes off duty, for 180.
			var engine = Run(new FakeDriverInfo(), At(0, 10, 5),
				Item(0, 6, 0, StatusCode.OnDuty),
				Item(0, 6, 10, StatusCode.OffDuty),
				Item(0, 7, 0, StatusCode.Driving),
				Item(0, 9, 0, StatusCode.OffDuty),
				Item(0, 9, 5, StatusCode.Driving),
				Item(0, 10, 0, StatusCode.OffDuty));

			// The 10 min on duty (< 15) is not work; the 5 min off duty (< 10) stays inside it.
			Assert.Equal(Minutes(175), engine.ShiftOnDutyTime);
			Assert.Equal(Minutes(180), engine.RestBreakIntervalTime);
		}

		[Fact]
		public void Calculate_WrapsFailures_AndSettingTheDriverRecalculates()
		{
			// Without driver info Calculate fails, and the failure comes out as a plain Exception
			// with a fixed message while IsCalculating is cleared.
			var engine = new ELDDriverHoursEngine(null, TimeZoneInfo.Utc);
			engine.GetUTCNowTime = () => At(0, 10, 30);
			var items = new[] { Item(0, 6, 0, StatusCode.Driving), Item(0, 10, 0, StatusCode.OffDuty) };

			var ex = Assert.Throws<Exception>(() => engine.Calculate(items));
			Assert.Equal("Error Calculating Driver Hours.", ex.Message);
			Assert.False(engine.IsCalculating);

			// Assigning DriverInfo reruns the calculation on the items from the failed call; a
			// later empty list leaves those totals as they were.
			engine.DriverInfo = new FakeDriverInfo();
			Assert.Equal(Minutes(240), engine.ShiftDrivingTime);

			engine.Calculate(new FakeLogItem[0]);
			Assert.Equal(Minutes(240), engine.ShiftDrivingTime);
		}

		[Fact]
		public void StatusCodes_MapToDutyStatusesAndCompositionLetters()
		{
			// The second argument is the previous status: personal use maps to off duty and yard
			// move to on duty, while a Note or a null item keeps the previous status.
			Assert.Equal(StatusCode.OffDuty, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(Item(0, 0, 0, StatusCode.PersonalUseOn), StatusCode.Driving));
			Assert.Equal(StatusCode.OnDuty, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(Item(0, 0, 0, StatusCode.YardMoveOn), StatusCode.Driving));
			Assert.Equal(StatusCode.Driving, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(Item(0, 0, 0, StatusCode.IntermediateLogReduced), StatusCode.OffDuty));
			Assert.Equal(StatusCode.EmergencyOn, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(Item(0, 0, 0, StatusCode.EmergencyOff), StatusCode.OffDuty));
			Assert.Equal(StatusCode.SleeperBerth, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(Item(0, 0, 0, StatusCode.Note), StatusCode.SleeperBerth));
			Assert.Equal(StatusCode.OnDuty, ELDDriverHoursEngine.GetDutyStatusFromStatusCode(null, StatusCode.OnDuty));

			Assert.True(ELDDriverHoursEngine.CompositionContainsStatus("F", StatusCode.OilFieldOffDuty));
			Assert.False(ELDDriverHoursEngine.CompositionContainsStatus("ND", StatusCode.SleeperBerth));
			// Driving is in ND but OffDuty is not, so the last call is false: one missing status
			// is enough to fail.
			Assert.True(ELDDriverHoursEngine.CompositionContainsStatuses("ND", StatusCode.OnDuty, StatusCode.Driving));
			Assert.False(ELDDriverHoursEngine.CompositionContainsStatuses("ND", StatusCode.Driving, StatusCode.OffDuty));
		}
	}
}
