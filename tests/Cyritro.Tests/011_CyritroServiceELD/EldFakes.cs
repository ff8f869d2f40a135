/*
 * Provides in-memory test implementations of the driver profile and the log item, plus Log, the
 * helpers that place items on a fixed UTC timeline and run one calculation. FakeDriverInfo holds
 * the rule limits the engine tests rely on, and a test can override any of them with an object
 * initializer. FakeLogItem carries just a time and a status.
 */
using System;
using System.Collections.Generic;
using Cyritro.Service.ELD;

namespace Cyritro.Tests.ELD
{
	// Driver settings as a test fixture; the engine-relevant values default to the app's US defaults (004 ELDDriverInfo).
	class FakeDriverInfo : IEldDriverInfo
	{
		/// <summary>
		/// 840 minutes is 14 hours; the long-shift test exceeds it with a 15-hour shift.
		/// </summary>
		public int MaxDutyShiftTimeMinutes { get; set; } = 840;
		/// <summary>
		/// Compositions list statuses by letter; CompositionContainsStatus shows that ND covers on
		/// duty and driving, and that F covers oil field off duty.
		/// </summary>
		public string DutyShiftComposition { get; set; } = "ND";
		/// <summary>
		/// 600 minutes is 10 hours of FS rest, which the shift-rest tests trace as starting a new
		/// shift.
		/// </summary>
		public int DutyShiftResetMinRestMinutes { get; set; } = 600;
		public string DutyShiftResetComposition { get; set; } = "FS";
		/// <summary>
		/// The sleeper-split periods stay zero and empty unless a test sets them, as
		/// SleeperBerthSplit does.
		/// </summary>
		public int SBPeriodAMinRestMinutes { get; set; }
		public string SBPeriodAComposition { get; set; } = "";
		public int SBPeriodBMinRestMinutes { get; set; }
		public string SBPeriodBComposition { get; set; } = "";
		public int SBMinTotalRestTimeMinutes { get; set; } = 480;
		public string SBDutyShiftCompsition { get; set; } = "FS";
		public SBShiftResetOptionType SBShiftResetOption { get; set; }
		public string BreakIntervalComposition { get; set; } = "NDFS";
		/// <summary>
		/// 30 contiguous minutes of RestBreakComposition make a qualified break; 29 do not.
		/// </summary>
		public int MinRestBreakTimeMinutes { get; set; } = 30;
		public string RestBreakComposition { get; set; } = "NFS";
		/// <summary>
		/// Cycle lengths are in days: with UTC days, an item seven days back lies in the 8-day
		/// drive cycle but not in the 7-day on-duty cycle.
		/// </summary>
		public int DriveCycleLength { get; set; } = 8;
		public int OnDutyWorkCycleLength { get; set; } = 7;
		public string OnDutyWorkCycleComposition { get; set; } = "ND";
		/// <summary>
		/// 2040 minutes is 34 hours of F rest, which restarts the cycle; CycleTotals sets 0 to turn
		/// restarts off.
		/// </summary>
		public int WorkCycleRestartMinRestMinutes { get; set; } = 2040;
		public string WorkCycleRestComposition { get; set; } = "F";
		/// <summary>
		/// 7200 minutes is 5 days between restarts; the cycle-restart theory also runs with 0.
		/// </summary>
		public int MinimumWorkCycleRestartIntervalMinutes { get; set; } = 7200;
		/// <summary>
		/// Windows from 01:00 to 05:00; each 34-hour rest in the cycle-restart test spans one of
		/// them.
		/// </summary>
		public TimeSpan FirstWorkCycleRestWindowStartTime { get; set; } = TimeSpan.FromHours(1);
		public TimeSpan FirstWorkCycleRestWindowEndTime { get; set; } = TimeSpan.FromHours(5);
		public TimeSpan SecondWorkCycleRestWindowStartTime { get; set; } = TimeSpan.FromHours(1);
		public TimeSpan SecondWorkCycleRestWindowEndTime { get; set; } = TimeSpan.FromHours(5);
		public int MaxBigDayDutyShiftTimeMinutes { get; set; } = 720;
		public bool ExplosiveAttendanceEnable { get; set; }
		/// <summary>
		/// Short-status thresholds in minutes: a 10-minute on duty, under the 15-minute minimum, is
		/// not work, and a 5-minute off duty, under 10, stays inside work.
		/// </summary>
		public int MinimumDriveWorkTimeMinutes { get; set; } = 15;
		public int MinimumOnDutyWorkTimeMinutes { get; set; } = 15;
		public int MaximumOffDutyWorkTimeMinutes { get; set; } = 10;
		public int MaximumSleeperBerthWorkTimeMinutes { get; set; } = 10;
		public int MaximumDriveRestTimeMinutes { get; set; } = 10;
		public int MaximumOnDutyRestTimeMinutes { get; set; } = 15;
		public int MinimumOffDutyRestTimeMinutes { get; set; } = 15;
		public int MinimumSleeperBerthRestTimeMinutes { get; set; } = 15;

		/// <summary>
		/// Profile members the engine tests never set; they keep their default values.
		/// </summary>
		public string DriverID { get; set; } public string Password { get; set; } public string Firstname { get; set; }
		public string Lastname { get; set; } public string MiddleInitial { get; set; } public string HomeAddress { get; set; }
		public string AVL_ID { get; set; } public StatusCode LastStatus { get; set; } public DateTime LastStatusTime { get; set; }
		public DateTime ExamDate { get; set; } public string TimeZone { get; set; } public string Email { get; set; }
		public string Phone { get; set; } public string LicenseNumber { get; set; } public DateTime LicenseExpiry { get; set; }
		public string LicenseState { get; set; } public DriverOption1enum DriverOption1 { get; set; }
		public string ELDRegulationName { get; set; } public int LogLength { get; set; }
		public int MaxLaborBreakIntervalMinutes { get; set; } public int MaxRestBreakIntervalMinutes { get; set; }
		public int MaxDutyShiftDrivingTimeMinutes { get; set; } public int MaxDriveCycleDrivingTimeMinutes { get; set; }
		public int MaxOnDutyWorkCycleTimeMinutes { get; set; } public int MaximumAdverseDriveTimeMinutes { get; set; }
		public int MinEgregiousTimeMinutes { get; set; } public int MaximumInCabOffDutyTimeMinutes { get; set; }
		public int OilWellWaitEnable { get; set; } public int BigDayConsecutivePastDutyShifts { get; set; }
		public int BigDayCyclesPastDutyShifts { get; set; } public int MaxQualifiedDutyShiftMinutes { get; set; }
		public int QualifiedDutyShiftReturnHome { get; set; } public int BigDayCycleLength { get; set; }
		public int MaximumBigDaysAllowed { get; set; } public bool EldExemptDriverEnable { get; set; }
		public ELDDriverExemptionType ExemptionType { get; set; } public int ExemptionRadius { get; set; }
		public int MaxExemptTimeMinutes { get; set; } public bool ExemptionReturnHomeEnable { get; set; }
		public int WorkCycleDriveTimeExemptionEnable { get; set; } public int ExemptionWindowEnable { get; set; }
		public DateTime ExemptionWindowStartDate { get; set; } public DateTime ExemptionWindowEndDate { get; set; }
		public string ExemptDrivingLabel { get; set; } public string ExemptDrivingComment { get; set; }
		public int MaxAdverseDutyShiftTimeMinutes { get; set; }
	}

	class FakeLogItem : IEldDriverLogItem
	{
		/// <summary>
		/// Only the time and status are set; every other member keeps its default, and the decimal
		/// coordinates read as 0.
		/// </summary>
		public FakeLogItem(DateTime time, StatusCode status) { StatusTime = time; Status = status; }

		public StatusCode Status { get; set; } public DateTime StatusTime { get; set; }
		public decimal LatitudeDecimal { get { return 0; } } public decimal LongitudeDecimal { get { return 0; } }
		public string DriverID { get; set; } public string CoDriverID { get; set; } public EventRecordOrigin EventOrigin { get; set; }
		public EventRecordStatus EventState { get; set; } public string RecLock { get; set; } public string OpMask { get; set; }
		public string Latitude { get; set; } public string Longitude { get; set; } public string Satellite_HDOP { get; set; }
		public decimal OdometerHectometre { get; set; } public decimal EngineHours { get; set; } public string Trailer1 { get; set; }
		public string Trailer2 { get; set; } public string Manifest { get; set; } public string Commodity { get; set; }
		public string Shipper { get; set; } public StatusCode CurrentStatus { get; set; } public string Timezone { get; set; }
		public string RestTime { get; set; } public string ActiveDriverID { get; set; } public string DriverType { get; set; }
		public decimal DrivenDistance { get; set; } public int DiagnosticFlag { get; set; } public int MalfunctionFlag { get; set; }
		public string Location { get; set; } public string LocationType { get; set; } public string ELDId { get; set; }
		public string Note { get; set; } public string ResetType { get; set; } public int ELDSequence { get; set; }
		/// <summary>
		/// Equality is by reference, so two items with the same time and status stay distinct.
		/// </summary>
		public bool Equals(IEldDriverLogItem other) { return ReferenceEquals(this, other); }
	}

	static class Log
	{
		// Monday 4 March 2024, UTC.
		public static readonly DateTime Day = new DateTime(2024, 3, 4, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Offsets may be negative: At(-7, 10) is 10:00 on 26 February 2024.
		/// </summary>
		public static DateTime At(int day, int hour, int minute = 0) { return Day.AddDays(day).AddHours(hour).AddMinutes(minute); }

		public static FakeLogItem Item(int day, int hour, int minute, StatusCode status) { return new FakeLogItem(At(day, hour, minute), status); }

		/// <summary>
		/// Uses UTC so that local days match the timestamps, and pins GetUTCNowTime to now so that
		/// open items are measured up to that instant; every test passes its items in time order.
		/// </summary>
		public static ELDDriverHoursEngine Run(IEldDriverInfo driver, DateTime now, params FakeLogItem[] items)
		{
			var engine = new ELDDriverHoursEngine(driver, TimeZoneInfo.Utc);
			engine.GetUTCNowTime = () => now;
			engine.Calculate(items);
			return engine;
		}
	}
}
