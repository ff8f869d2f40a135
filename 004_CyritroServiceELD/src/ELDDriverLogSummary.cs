/*
 * Keeps a driver's hours-of-service picture: a window of daily logs plus cached shift, cycle,
 * driving and break totals, with live checks for limits and violations. Calculate recalculates
 * each daily log, then loads the log items covering the longer of the two cycle lengths and runs
 * them through ELDDriverHoursEngine. It copies the engine's rest flags, start times and totals
 * into fields, then evaluates the big-day and adverse-condition rules. The public getters take
 * those cached totals as of the last processed item and add the time elapsed since then from
 * Clock.UtcNow. The remaining-minutes and violation methods are built on those getters.
 * EvaluateCalculate and CheckAndFixDriverLogEntries decide when a recalculation is needed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Cyritro.Service.ELD.Data;
using Cyritro.Service;
using Cyritro.Service.JDS;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// All totals reflect the last successful Calculate; callers need to run EvaluateCalculate or
    /// Calculate before the getters mean anything beyond zero.
    /// </summary>
    public class ELDDriverLogSummary
    {
        /// <summary>
        /// Re-entrancy guard: a Calculate call made while one is running returns at once; the flag
        /// is cleared in finally so a thrown error does not block later runs.
        /// </summary>
        private bool isCalculating = false;
        private const int minutesInHour = 60;
        private const bool DEBUG = false;

        /// <summary>
        /// Starts true so the first EvaluateCalculate always runs; only a full, non-cumulative
        /// Calculate clears it.
        /// </summary>
        private bool requiresCalculate = true;
        
        /// <summary>
        /// Engine totals as of the status time of lastCalculatedLogItem; the matching public
        /// getters add the minutes elapsed since that item when the current status counts toward
        /// the total.
        /// </summary>
        private TimeSpan cycleWorkTime = TimeSpan.FromMinutes(0);
        private TimeSpan cycleDrivingTime = TimeSpan.FromMinutes(0);
        private TimeSpan shiftWorkTime = TimeSpan.FromMinutes(0);
        private TimeSpan shiftDrivingTime = TimeSpan.FromMinutes(0);
        private TimeSpan restBreakIntervalTime = TimeSpan.FromMinutes(0);
        private bool isDistanceRadiusViolation = false;
        private bool isBigdayPreviousDaysExempt = false; // if alg is changed, must set to false where max bigday time is used

        /// <summary>
        /// Stays MinValue until a Calculate finds both a shift start and a cycle start.
        /// </summary>
        private DateTime lastQualifiedBreak = DateTime.MinValue;
        /// <summary>
        /// Null until a Calculate finds both starts. Its StatusTime is the base the getters use to
        /// add elapsed time.
        /// </summary>
        private ELDDriverLogItem lastCalculatedLogItem;
        private DateTime logsSummaryDate;
        
        internal bool WasTimeExemptLastIChecked { get; set; }
        /// <summary>
        /// A zero or negative MaxExemptTimeMinutes disables the check. Otherwise this is true once
        /// live shift work passes that limit, e.g. limit 720 and 730 minutes worked gives true. It
        /// reads the work time through DriverInfo.LogSummary, not through this instance directly.
        /// </summary>
        internal bool IsExemptTimeExceded { get { if (DriverInfo.MaxExemptTimeMinutes > 0) return DriverInfo.MaxExemptTimeMinutes < DriverInfo.LogSummary.ShiftWorkTime.TotalMinutes; return false; } }

        public bool RequiresRecalculate
        {
            get { return requiresCalculate; }
            // The setter can only raise the flag: assigning false is ignored, so Calculate is the
            // only thing that clears it.
            set
            {
                if (value) { if (!requiresCalculate) requiresCalculate = value; return; }
            }
        }

        public bool IsDistanceRadiusViolation
        {
            get { return isDistanceRadiusViolation; }
            set { isDistanceRadiusViolation = value; }
        }
        
        public bool IsBigDayExempt
        {
            get
            {
                DateTime backOnDutyTimeUTC;
                DateTime nowTime = Clock.UtcNow;
                // Needs shift work within the big-day maximum, no overdue break, and the
                // previous-days flag from evaluateBigDayExemption. With threshold 0 a break is due
                // only when remaining minutes are negative. The returned time is then now plus
                // that negative amount, so it falls before nowTime unless the clock moved on by
                // more than the overrun between the two reads.
                return ((shiftWorkTime.TotalMinutes <= DriverInfo.MaxBigDayDutyShiftTimeMinutes) && (
                    (!this.IsBreakDue(out backOnDutyTimeUTC, 0) || !(backOnDutyTimeUTC < nowTime))

                    // this check should be sufficient.
                    && (this.isBigdayPreviousDaysExempt)
                ));
                    
            }
        }

        public bool IsTakingBigDay
        {
            get
            {
                // Example: a normal maximum of 840 with 845 minutes worked gives true. Below 840
                // it is false even when the exemption applies.
                if (IsBigDayExempt)
                    return ShiftWorkTime.TotalMinutes >= DriverInfo.MaxDutyShiftTimeMinutes;
                return false;
            }
        }

        public DateTime ShiftStartDateTimeUTC { get; private set; }

        public GpsPosition ShiftStartPosition { get; private set; }

        public DateTime CycleStartDateTimeUTC { get; private set; }

        public StatusCode LastCalculatedDutyStatus { get { return this.lastCalculatedDutyStatus; } }

        public TimeSpan CycleWorkTime
        {
            get
            {
                TimeSpan retVal = System.TimeSpan.FromMinutes(0);

                // The total returns to zero only once a cycle rest has begun and lasted the
                // restart minimum. An incomplete rest keeps the accumulated total.
                if ((!IsInCycleRest) || (!IsCycleRestComplete))
                {
                    // A default status means the engine reported none, and no live time is added.
                    var currentDutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(lastCalculatedLogItem, lastCalculatedDutyStatus);
                    if ((currentDutyStatus != default(StatusCode)) && (ELDDriverHoursEngine.CompositionContainsStatus(DriverInfo.OnDutyWorkCycleComposition, currentDutyStatus)))
                    {
                        // Example: cached 3000 minutes, current status in the on-duty cycle
                        // composition, last item 45 minutes ago, gives 3045.
                        retVal = cycleWorkTime.Add(Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime));
                    }
                    else
                    {
                        retVal = cycleWorkTime;
                    }
                    if (DriverInfo.ExemptionType == ELDDriverExemptionType.Exempt && lastCalculatedLogItem != null && lastCalculatedLogItem.Status == StatusCode.OffDuty && retVal.TotalMinutes >= DriverInfo.MaxOnDutyWorkCycleTimeMinutes)
                    {
                        // An Exempt driver who is off duty is capped at the cycle maximum, e.g.
                        // maximum 4200 and computed 4230 gives 4200.
                        retVal = TimeSpan.FromMinutes(DriverInfo.MaxOnDutyWorkCycleTimeMinutes);
                    }
                }
                return retVal;
            }
        }

        public TimeSpan CycleDrivingTime
        {
            get 
            {
                // There is no cycle-rest reset here. Live time is added only while the current
                // status is Driving.
                var currentDutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(lastCalculatedLogItem, lastCalculatedDutyStatus);

                // if we have logs item, last calc was driving and we are still driving
                if ((currentDutyStatus == StatusCode.Driving) && (lastCalculatedLogItem != null))
                {
                    return cycleDrivingTime.Add(Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime));
                }
                else
                {
                    return cycleDrivingTime;
                }
            }
        }

        public bool IsDriveCycleExempt
        {
            get
            {
                // A zero maximum disables this. Otherwise it is true once live cycle driving
                // exceeds the maximum, and CycleWorkMinutesRemaining then stops subtracting.
                if (DriverInfo.MaxDriveCycleDrivingTimeMinutes > 0)
                {
                    return CycleDrivingTime.TotalMinutes > DriverInfo.MaxDriveCycleDrivingTimeMinutes;
                }
                return false;
            }
        }

        public TimeSpan ShiftWorkTime
        {
            get
            {
                TimeSpan retVal = System.TimeSpan.FromMinutes(0);
                // The total returns to zero only after a shift rest of at least
                // DutyShiftResetMinRestMinutes. Until then the accumulated total is kept.
                if ((!IsInShiftRest) || (!IsShiftRestComplete))
                {
                    var currentDutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(lastCalculatedLogItem, lastCalculatedDutyStatus);

                    // Live time is added only when a last item exists and the current status
                    // belongs to the duty shift composition.
                    if (currentDutyStatus != default(StatusCode) && lastCalculatedLogItem != null && ELDDriverHoursEngine.CompositionContainsStatus(DriverInfo.DutyShiftComposition, currentDutyStatus))
                    {
                        retVal = shiftWorkTime.Add(Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime));
                    }
                    else
                    {
                        retVal = shiftWorkTime;
                    }
                    //if AOBDE wait till you reset
                    if (DriverInfo.ExemptionType == ELDDriverExemptionType.Exempt && lastCalculatedLogItem != null && lastCalculatedLogItem.Status == StatusCode.OffDuty && retVal.TotalMinutes >= DriverInfo.MaxDutyShiftTimeMinutes)
                    {
                        // Caps the value while an Exempt driver is off duty, e.g. maximum 840 and
                        // computed 900 gives 840. The cap holds until a completed shift rest makes
                        // the getter return zero.
                        retVal = TimeSpan.FromMinutes(DriverInfo.MaxDutyShiftTimeMinutes);
                    }
                }

                return retVal;
            }
        }

        public TimeSpan ShiftDrivingTime
        {
            get
            {
                // A completed shift rest resets driving to zero, just as ShiftWorkTime does.
                if ((IsInShiftRest) && (IsShiftRestComplete))
                {
                    return System.TimeSpan.FromMinutes(0);
                }
                var currentDutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(lastCalculatedLogItem, lastCalculatedDutyStatus);
                
                // if we have logs item, last calc was driving and we are still driving
                if ((currentDutyStatus == StatusCode.Driving) && (lastCalculatedLogItem != null))
                {
                    return shiftDrivingTime.Add(Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime));
                }
                else
                {
                    return shiftDrivingTime;
                }

            }
        }

        public double ShiftWorkMinutesRemaining
        {
            get
            {
                // The result can be negative once the limit is passed. The synced branch below
                // floors at zero, but this one does not.
                double shiftWorkMinutesRemaining = this.MaxDutyShiftTime.TotalMinutes - ShiftWorkTime.TotalMinutes;
                IELDService eldService = Evteza.ServiceContainer.GetService<IELDService>();
                double cycleWorkMinutesRemaining = this.CycleWorkMinutesRemaining;
                // With the service's sync option on, shift time cannot show more than the cycle
                // allows. Example: 120 shift minutes and 60 cycle minutes left gives 60; a cycle
                // value of -10 gives 0.
                if ((eldService.IsSyncDutyTimeCountersEnabled) && (shiftWorkMinutesRemaining > cycleWorkMinutesRemaining))
                {
                    return cycleWorkMinutesRemaining < 0 ? 0 : cycleWorkMinutesRemaining;
                }
                else
                {
                    return shiftWorkMinutesRemaining;
                }
            }
        }

        public double ShiftDrivingMinutesRemaining
        {
            get
            {
                double shiftDrivingMinutesRemaining = this.MaxShiftDrivingTime.TotalMinutes - ShiftDrivingTime.TotalMinutes;
                IELDService eldService = Evteza.ServiceContainer.GetService<IELDService>();
                double shiftWorkMinutesRemaining = this.ShiftWorkMinutesRemaining;
                // Chains with ShiftWorkMinutesRemaining, so with sync on, driving remaining ≤
                // shift work remaining ≤ cycle remaining.
                if ((eldService.IsSyncDutyTimeCountersEnabled) && (shiftDrivingMinutesRemaining > shiftWorkMinutesRemaining))
                {
                    return shiftWorkMinutesRemaining < 0 ? 0 : shiftWorkMinutesRemaining;
                }
                else
                {
                    return shiftDrivingMinutesRemaining;
                }
            }
        }

        public double CycleWorkMinutesRemaining
        {
            get
            {
                // Example: maximum 4200 with 3000 worked gives 1200. When cycle driving exceeds
                // its own limit, the full maximum is returned instead.
                if (!IsDriveCycleExempt)
                {
                    return DriverInfo.MaxOnDutyWorkCycleTimeMinutes - CycleWorkTime.TotalMinutes;
                }
                else
                {
                    return DriverInfo.MaxOnDutyWorkCycleTimeMinutes;
                }
            }
        }

        /// <summary>
        /// Copied from the engine's qualified-break state at each Calculate. RestMinutes and
        /// IsBreakDue depend on it.
        /// </summary>
        public bool IsInRest { get; private set; }

        public bool IsInShiftRest { get; private set; }

        public bool IsInCycleRest { get; private set; }

        public bool IsShiftRestComplete
        {
            get
            {
                bool retVal = true;
                // Not being in shift rest counts as complete. Otherwise, with a 600-minute
                // minimum, 590 rest minutes gives false and 600 gives true.
                if (IsInShiftRest)
                {
                    retVal = ShiftRestMinutes >= DriverInfo.DutyShiftResetMinRestMinutes;
                }

                return retVal;
            }
        }

        public bool IsCycleRestComplete
        {
            get
            {
                bool retVal = true;
                // Same rule as the shift-rest check, using the cycle restart minimum and
                // CycleRestMinutes.
                if (IsInCycleRest)
                {
                    retVal = CycleRestMinutes >= DriverInfo.WorkCycleRestartMinRestMinutes;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Set by evaluateAdverseConditions at the end of each Calculate that finds both starts.
        /// </summary>
        public bool HasAdverseConditionInThisShift { get; private set; }

        public TimeSpan MaxDutyShiftTime
        {
            get
            {
                // The adverse-condition limit is checked last, so it overrides the big-day limit
                // when both apply.
                TimeSpan maxTime = TimeSpan.FromMinutes(DriverInfo.MaxDutyShiftTimeMinutes);

                if (IsBigDayExempt && IsTakingBigDay)
                {
                    maxTime = TimeSpan.FromMinutes(DriverInfo.MaxBigDayDutyShiftTimeMinutes);
                }
                if (HasAdverseConditionInThisShift)
                {
                    maxTime = TimeSpan.FromMinutes(DriverInfo.MaxAdverseDutyShiftTimeMinutes);
                }
                return maxTime;
            }
        }

        public TimeSpan MaxShiftDrivingTime
        {
            get
            {
                TimeSpan maxTime = TimeSpan.FromMinutes(DriverInfo.MaxDutyShiftDrivingTimeMinutes);
                // Only adverse conditions raise the driving limit; big days do not change it.
                if (HasAdverseConditionInThisShift)
                {
                    maxTime = TimeSpan.FromMinutes(DriverInfo.MaximumAdverseDriveTimeMinutes);
                }

                return maxTime;
            }
        }

        public DateTime LastQualifiedBreak { get { return this.lastQualifiedBreak; } }

        public DateTime LogsSummaryDate
        {
            get
            {
                return this.logsSummaryDate;
            }
        }

        public DateTime LastFullCalculateUTC
        {
            get; private set;
        }
        public ELDDriverInfo DriverInfo { get; private set; }
        public int AtRiskThresholdMinutes = 120;

        /// <summary>
        /// Builds LogLength + 1 daily logs: index 0 is today's local date, and higher indexes are
        /// earlier days.
        /// </summary>
        public ELDDriverLogSummary(ELDDriverInfo driverInfo)
        {
            this.WasTimeExemptLastIChecked = true;
            this.LastFullCalculateUTC = DateTime.MinValue;
            DriverInfo = driverInfo;
            Logs = new List<ELDDriverLog>(DriverInfo.LogLength + 1);
            TimeZoneInfo timeZone = ELDService.GetTimezoneInfo(DriverInfo.TimeZone);
            this.logsSummaryDate = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZone);
            // Anchoring on local noon keeps each AddDays step inside the intended local date when
            // a daylight-saving change moves the UTC offset by an hour. GetLocalMidnightUTC then
            // snaps back to that date's midnight.
            DateTime now = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZone).AddHours(12);
            for (int index = 0; index <= DriverInfo.LogLength; index++)
            {

                ELDDriverLog aLog = new ELDDriverLog(DateTimeHelper.GetLocalMidnightUTC(now.AddDays(-index), timeZone), this);
                Logs.Add(aLog);
            }
        }

        public List<ELDDriverLog> Logs { get; private set; }
        /// <summary>
        /// Rolls the log window forward when the newest log is older than today, then recalculates.
        /// </summary>
        public void CheckAndFixDriverLogEntries()
        {
            bool isFixNeeded = false;
            int fixWeekDays = 0;
            var driverTimeZone = ELDService.GetTimezoneInfo(this.DriverInfo.TimeZone);
            this.logsSummaryDate = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, driverTimeZone);
            DateTime now = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, driverTimeZone).AddHours(12);

            if (Logs.Count > 0)
            {
                // The gap in days between the newest log and today. On the same day no logs are
                // replaced.
                fixWeekDays = DateTimeHelper.DaysBetween(Logs[0].Date, now);
            }

            // Each pass drops the oldest log and inserts a fresh one at position index. For
            // example, if DaysBetween reports 2, today goes to 0 and yesterday to 1. The count is
            // capped at Logs.Count, so after a long gap every log is replaced.
            for (int index = 0; index <= Math.Min(fixWeekDays, Logs.Count) - 1; index++)
            {
                isFixNeeded = true;
                ELDDriverLog aLog = new ELDDriverLog(DateTimeHelper.GetLocalMidnightUTC(now.AddDays(-index), driverTimeZone), this);
                aLog.Calculate(false);
                Logs.RemoveAt(Logs.Count - 1);
                Logs.Insert(index, aLog);
            }

            // After a roll-over only the cumulative engine pass runs, since the new logs were
            // already calculated. Without a roll-over the usual EvaluateCalculate conditions
            // decide.
            this.EvaluateCalculate(isFixNeeded);
        }

        public void EvaluateCalculate(bool cumulativeOnly = false)
        {
            // Runs when flagged, when 15 minutes have passed since the last full run, or when
            // forced. A forced cumulative run leaves LastFullCalculateUTC unchanged, so the
            // 15-minute refresh still happens.
            if ((requiresCalculate || LastFullCalculateUTC.AddMinutes(15) <= Clock.UtcNow) || cumulativeOnly)
            {
                this.Calculate(cumulativeOnly);
            }
        }

        public void Calculate(bool cumulativeOnly = false)
        {
            if (isCalculating)
            {
                return;
            }
            isCalculating = true;
            try
            {
                if (!cumulativeOnly)
                {
                    // Daily logs are recalculated from the oldest to today.
                    for (int index = Logs.Count - 1; index >= 0; index--)
                    {
                        Logs[index].Calculate();
                    }
                }
                var driverTimeZone = ELDService.GetTimezoneInfo(this.DriverInfo.TimeZone);
                DateTime midNightUTC = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, driverTimeZone);
                var driverLogDatabase = Evteza.ServiceContainer.GetService<DriverLogsTable>();
                // Loads log items from local midnight minus the longer cycle length up to the next
                // local midnight. For example, cycle lengths of 7 and 14 give 14 days back.
                weekLogsList = driverLogDatabase.GetDriverLogsByStatusTimeRangeForCalculation(this.DriverInfo.DriverID,
                                    DateTimeHelper.AddDaysToUTCTime(midNightUTC, driverTimeZone, -Math.Max(DriverInfo.DriveCycleLength, DriverInfo.OnDutyWorkCycleLength)),
                                    DateTimeHelper.AddDaysToUTCTime(midNightUTC, driverTimeZone, 1));

                // With no items, all cached totals, flags and requiresCalculate stay as they were.
                if (weekLogsList == null || !weekLogsList.Any()) return;

                var hoursEngine = new ELDDriverHoursEngine(DriverInfo, driverTimeZone);
                hoursEngine.GetUTCNowTime = () => { return Clock.UtcNow; };
                hoursEngine.Calculate(weekLogsList);
                // The rest flags and start times are copied before the start-index check, so they
                // update even when no shift or cycle start is found.
                this.IsInRest = hoursEngine.IsInQualifiedBreak;
                this.restStartUtc = hoursEngine.QualifiedRestStartUtc;

                this.IsInShiftRest = hoursEngine.IsInShiftRestBreak;
                this.shiftRestStartUtc = hoursEngine.ShiftRestStartUtc;
                this.IsInCycleRest = hoursEngine.IsInCycleRestBreak;
                this.cycleRestStartUtc = hoursEngine.CycleRestStartUtc;
                if (!cumulativeOnly)
                {
                    LastFullCalculateUTC = Clock.UtcNow;
                    requiresCalculate = false;
                }
                // The indexes are stored even when negative. getShiftDistance and
                // MaxRestBreakIntervalMinutes treat -1 as having no shift start.
                shiftStartIndex = hoursEngine.StartOfShiftIndex;
                cycleStartIndex = hoursEngine.StartOfCycleIndex;
                // Totals are refreshed only when both starts exist. Otherwise the previous totals
                // remain alongside the new start indexes.
                if ((hoursEngine.StartOfShiftIndex >= 0) && (hoursEngine.StartOfCycleIndex >= 0))
                {
                    this.ShiftStartDateTimeUTC = hoursEngine.LogItems[hoursEngine.StartOfShiftIndex].StatusTime;
                    this.CycleStartDateTimeUTC = hoursEngine.LogItems[hoursEngine.StartOfCycleIndex].StatusTime;
                    // The engine's index is used directly in weekLogsList, so the engine's item
                    // order must match the list passed to it.
                    decimal shiftStartLatitude = weekLogsList[shiftStartIndex].LatitudeDecimal;
                    decimal shiftStartLongitude = weekLogsList[shiftStartIndex].LongitudeDecimal;
                    // A 0,0 position is treated as having no fix. The earliest item at or after
                    // the shift start with nonzero coordinates is used instead; if there is none,
                    // 0,0 is kept.
                    if (shiftStartLatitude == 0 && shiftStartLongitude == 0)
                    {
                        var latestShiftGpsItem = weekLogsList.OrderBy(x => x.StatusTime).Where(x => !x.LatitudeDecimal.Equals(0) && !x.LongitudeDecimal.Equals(0) && x.StatusTime >= ShiftStartDateTimeUTC).FirstOrDefault();
                        if (latestShiftGpsItem != null)
                        {
                            shiftStartLatitude = latestShiftGpsItem.LatitudeDecimal;
                            shiftStartLongitude = latestShiftGpsItem.LongitudeDecimal;
                        }
                    }
                    ShiftStartPosition = new GpsPosition(false, (double)shiftStartLatitude, (double)shiftStartLongitude);
                    lastCalculatedLogItem = this.weekLogsList[hoursEngine.LastItemIndex];
                    lastCalculatedDutyStatus = hoursEngine.LastDutyStatus;
                    lastQualifiedBreak = hoursEngine.LastQualifedBreak;
                    cycleWorkTime = hoursEngine.CycleOnDutyTime;
                    cycleDrivingTime = hoursEngine.CycleDrivingTime;
                    shiftWorkTime = hoursEngine.ShiftOnDutyTime;
                    shiftDrivingTime = hoursEngine.ShiftDrivingTime;
                    restBreakIntervalTime = hoursEngine.RestBreakIntervalTime;
                    // These run last because they read ShiftStartDateTimeUTC,
                    // CycleStartDateTimeUTC and lastCalculatedLogItem, which are set just above.
                    evaluateBigDayExemption(hoursEngine);
                    evaluateAdverseConditions(hoursEngine);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Fields already assigned in this run keep their
                // new values.
                Logger.Error("ELDDriverLogSummary:" + this.DriverInfo.DriverID, ex);
            }
            finally
            {
                isCalculating = false;
            }
        }

        #region Evaluate Functions
        private void evaluateAdverseConditions(ELDDriverHoursEngine engine)
        {
            bool hasAdverse = false;
            if (engine.LogItems.Any() && shiftStartIndex > -1)
            {
                // The span runs from the shift start to the last processed item, inclusive at both
                // ends.
                hasAdverse = engine.LogItems.Any(l => (l.StatusTime >= this.ShiftStartDateTimeUTC) && (l.StatusTime <= this.lastCalculatedLogItem.StatusTime) && (l.Status == StatusCode.AdverseConditions));
            }
            this.HasAdverseConditionInThisShift = hasAdverse;
        }

        public int LastBigDayTaken { get; private set; }
        public int PrevLastBigDayTaken { get; private set; }
        public int ReturnHomeDays { get; private set; }
        private void evaluateBigDayExemption(ELDDriverHoursEngine engine)
        {
            // A zero big-day maximum disables the exemption, and all other checks are skipped.
            this.isBigdayPreviousDaysExempt = DriverInfo.MaxBigDayDutyShiftTimeMinutes > 0;
            if (!isBigdayPreviousDaysExempt)
                return;

            bool previousDutyShiftOK = true; // conditionA
            bool previousDutyShift = true;// conditionB
            bool previousDutyShiftReturnHome = true;// conditionC
            int workDayCounter = 0;
            int workDayWorkedCounter = 0;
            int workDaysTakenCounter = 0;
            int consecutiveTrue = 0;
            int consecutiveFalse = 0;
            int consecutiveNoBigDay = 0;
            int consecutiveWorkingOK = 0;
            int consecutiveShiftOK = 0;

            int returnHomeDaysCount = 0;

            int returnHomeMiles = 1609;
            returnHomeMiles = Evteza.ServiceContainer.GetService<IELDService>().AtHomeRadius;
            // 15 marks "not found yet". LastBigDayTaken gets the position of the newest big day
            // and PrevLastBigDayTaken the next one.
            PrevLastBigDayTaken = LastBigDayTaken = 15;
            ReturnHomeDays = 0;

            if (engine.WorkDays != null)
            {
                // Walks workdays from the newest to the oldest. workDayCounter counts every day,
                // days off included, so it measures how far back a day is.
                for (int index = engine.WorkDays.Count() - 1; index >= 0; index--)
                {
                    workDayCounter++;
                    if (engine.WorkDays[index].DayOff) continue;

                    workDayWorkedCounter++;
                    Workday workDay = engine.WorkDays[index];

                    GpsPosition pos1 = new GpsPosition(false, (double)workDay.StartLatitude, (double)workDay.StartLongitude);
                    GpsPosition pos2 = new GpsPosition(false, (double)workDay.EndLatitude, (double)workDay.EndLongitude);

                    // A day that starts and ends within AtHomeRadius counts as a return home.
                    // ReturnHomeDays counts only the unbroken run from the newest day, while
                    // returnHomeDaysCount counts all such days.
                    if (Cyritro.Service.JDS.Maths.DistanceHaversine(pos1, pos2) < returnHomeMiles)
                    {
                        returnHomeDaysCount++;
                        if (previousDutyShiftReturnHome)
                            ReturnHomeDays++;
                    }
                    else
                        previousDutyShiftReturnHome = false;

                    if (DriverInfo.MaxQualifiedDutyShiftMinutes > 0)
                    {
                        // consecutiveShiftOK counts the unbroken run of on-time shift ends from
                        // the newest day. consecutiveWorkingOK counts every on-time day.
                        if (workDay.ShiftEndedOnTime)
                        {
                            consecutiveWorkingOK++;
                            if (previousDutyShiftOK)
                                consecutiveShiftOK++;
                        }
                        else
                        {
                            previousDutyShiftOK = false;
                        }
                    }

                    if (workDay.BigDayTaken)
                    {
                        previousDutyShift = false;

                        // workDaysTakenCounter counts big days inside the current cycle.
                        if (workDay.StartTime >= CycleStartDateTimeUTC)
                            workDaysTakenCounter++;

                        // consecutiveFalse counts big days within BigDayCycleLength days, or
                        // within OnDutyWorkCycleLength days when that length is zero.
                        if ((DriverInfo.BigDayCycleLength > 0 && workDayCounter < DriverInfo.BigDayCycleLength)
                            ||
                            (DriverInfo.BigDayCycleLength == 0 && workDayCounter < DriverInfo.OnDutyWorkCycleLength))
                        {
                            consecutiveFalse++;
                        }

                        if (LastBigDayTaken == 15)
                            LastBigDayTaken = workDayCounter;
                        else if (PrevLastBigDayTaken == 15)
                        {
                            PrevLastBigDayTaken = workDayCounter;
                        }
                    }
                    else
                    {
                        // consecutiveNoBigDay counts worked days before the newest big day is
                        // reached.
                        consecutiveTrue++;
                        if (previousDutyShift)
                            consecutiveNoBigDay++;
                    }
                }
            }


            // One of four rule sets is chosen by which past-duty-shift settings are positive. Each
            // &= can only clear the flag, never set it.
            if (this.DriverInfo.BigDayConsecutivePastDutyShifts > 0) // most restrictive comes first to save clock cycles
            {
                if (this.DriverInfo.BigDayCyclesPastDutyShifts == 0)
                {
                    // Requires enough worked days overall, an unbroken run of on-time shifts and
                    // an unbroken run of return-home days, each at least the consecutive setting
                    // and nonzero, when those checks are enabled.
                    isBigdayPreviousDaysExempt &= this.DriverInfo.BigDayConsecutivePastDutyShifts <= workDayWorkedCounter; // scenario where we work all shift and then immediately make up our break in a single day
                    isBigdayPreviousDaysExempt &= this.DriverInfo.MaxQualifiedDutyShiftMinutes == 0 || (consecutiveShiftOK >= this.DriverInfo.BigDayConsecutivePastDutyShifts && consecutiveShiftOK != 0);
                    isBigdayPreviousDaysExempt &= this.DriverInfo.QualifiedDutyShiftReturnHome == 0 || (ReturnHomeDays >= DriverInfo.BigDayConsecutivePastDutyShifts && ReturnHomeDays != 0);
                    // Example with a maximum of 2: one big day in cycle and one recent passes the
                    // first clause. One in cycle and two recent still pass the second clause,
                    // since 1 < 2 and 1 < 2.
                    isBigdayPreviousDaysExempt &= ((workDaysTakenCounter >= consecutiveFalse) && (consecutiveFalse < DriverInfo.MaximumBigDaysAllowed) || (workDaysTakenCounter < consecutiveFalse) && (workDaysTakenCounter < DriverInfo.MaximumBigDaysAllowed));
                }
                else
                {
                    isBigdayPreviousDaysExempt &= Math.Max(DriverInfo.BigDayCyclesPastDutyShifts, DriverInfo.BigDayConsecutivePastDutyShifts) <= workDayWorkedCounter;
                    isBigdayPreviousDaysExempt &= this.DriverInfo.MaxQualifiedDutyShiftMinutes == 0 || consecutiveShiftOK >= this.DriverInfo.BigDayConsecutivePastDutyShifts;
                    isBigdayPreviousDaysExempt &= this.DriverInfo.MaxQualifiedDutyShiftMinutes == 0 || consecutiveWorkingOK >= this.DriverInfo.BigDayCyclesPastDutyShifts;
                    // In this branch, return home means every worked day ended within the radius,
                    // not just the newest run.
                    isBigdayPreviousDaysExempt &= this.DriverInfo.QualifiedDutyShiftReturnHome == 0 || (returnHomeDaysCount == workDayWorkedCounter && returnHomeDaysCount != 0);
                    isBigdayPreviousDaysExempt &= consecutiveFalse < DriverInfo.MaximumBigDaysAllowed; // slightly changed order for optimization.
                }
            }
            else
            {
                if (DriverInfo.BigDayCyclesPastDutyShifts > 0)
                {
                    isBigdayPreviousDaysExempt &= DriverInfo.BigDayCyclesPastDutyShifts <= workDayWorkedCounter;
                    isBigdayPreviousDaysExempt &= DriverInfo.MaxQualifiedDutyShiftMinutes == 0 || (consecutiveWorkingOK >= DriverInfo.BigDayCyclesPastDutyShifts && consecutiveWorkingOK != 0);
                    isBigdayPreviousDaysExempt &= DriverInfo.QualifiedDutyShiftReturnHome == 0 || (returnHomeDaysCount == workDayWorkedCounter && returnHomeDaysCount != 0);
                    isBigdayPreviousDaysExempt &= consecutiveFalse < DriverInfo.MaximumBigDaysAllowed; // slightly changed order for optimization.
                }
                else
                {
                    // With neither past-shift setting positive, BigDayCycleLength serves as the
                    // minimum number of worked days.
                    isBigdayPreviousDaysExempt &= DriverInfo.BigDayCycleLength <= workDayWorkedCounter;
                    isBigdayPreviousDaysExempt &= DriverInfo.QualifiedDutyShiftReturnHome == 0 || (returnHomeDaysCount == workDayWorkedCounter && returnHomeDaysCount != 0);
                    isBigdayPreviousDaysExempt &= consecutiveFalse < DriverInfo.MaximumBigDaysAllowed;
                }
            }
            // done computing
        }
        #endregion

        #region members that are calculate supporting



        /// <summary>
        /// Log items from the last Calculate. Indexes stored in shiftStartIndex and cycleStartIndex
        /// refer into this list.
        /// </summary>
        private List<ELDDriverLogItem> weekLogsList;

        private StatusCode lastCalculatedDutyStatus = default(StatusCode);

        private bool doesOffDutyTimeCountTowardsDutyStatus = false;
        public bool DoesOffDutyTimeCountTowardsDutyStatus
        {
            get { return this.doesOffDutyTimeCountTowardsDutyStatus; }
            set { this.doesOffDutyTimeCountTowardsDutyStatus = value; }
        }

        /// <summary>
        /// -1 means the last Calculate did not find a start.
        /// </summary>
        private int shiftStartIndex = -1;
        private int cycleStartIndex = -1;
        private DateTime restStartUtc = DateTime.MinValue;
        private DateTime shiftRestStartUtc = DateTime.MinValue;
        private DateTime cycleRestStartUtc = DateTime.MinValue;


        public int RestMinutes
        {
            get
            {
                int retVal = 0;
                if (this.IsInRest)
                {
                    // Whole minutes, truncated: 89.7 minutes becomes 89. It is zero whenever the
                    // driver is not in rest.
                    retVal = (int)Clock.UtcNow.Subtract(this.restStartUtc).TotalMinutes;
                }
                return retVal;
            }
        }

        public int ShiftRestMinutes
        {
            get
            {
                int retVal = 0;
                if (this.IsInShiftRest)
                {
                    retVal = (int)Clock.UtcNow.Subtract(this.shiftRestStartUtc).TotalMinutes;
                }
                return retVal;
            }
        }

        public int CycleRestMinutes
        {
            get
            {
                int retVal = 0;
                if (this.IsInCycleRest)
                {
                    retVal = (int)Clock.UtcNow.Subtract(this.cycleRestStartUtc).TotalMinutes;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Minutes spent in the current status, or 0 before any Calculate finds a last item.
        /// </summary>
        public double getCurrentStatusTimeMinutes()
        {
            double retVal = 0;
            if (lastCalculatedLogItem != null)
            {
                retVal = Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime).TotalMinutes;
            }
            return retVal;
        }

        /// <summary>
        /// Sums DrivenDistance from the shift-start item to the end of the list from the last
        /// Calculate. No live distance is added.
        /// </summary>
        public decimal getShiftDistance()
        {
            decimal distance = 0;
            if (shiftStartIndex > -1)
            {
                for (int index = shiftStartIndex; index < weekLogsList.Count; index++)
                {
                    var calculatedLogItem = weekLogsList[index];
                    distance += calculatedLogItem.DrivenDistance;
                }
            }
            return distance;
        }



        #endregion

        public void SetSigned()
        {
            // Signs each daily log, from the oldest to today.
            for (int index = Logs.Count - 1; index >= 0; index--)
            {
                Logs[index].SetSigned();
            }
        }


        public bool IsDriveTimeInViolation(out DateTime violationTimeUTC, int thresholdMinutes = 0)
        {
            bool retVal = false;
            // When there is no violation, the out value is the current time.
            violationTimeUTC = Clock.UtcNow;
            if (this.DriverInfo == null)
            {
                return retVal;
            }
            if (this.ShiftDrivingMinutesRemaining < thresholdMinutes)
            {
                retVal = true;
                // Example: 20 minutes remaining with a threshold of 30 gives true and a time 10
                // minutes ago, when the remaining time crossed the threshold.
                violationTimeUTC = Clock.UtcNow.AddMinutes(ShiftDrivingMinutesRemaining - thresholdMinutes);
            }
            return retVal;
        }

        public bool IsOnDutyInViolation(out DateTime violationTimeUTC, int thresholdMinutes = 0)
        {
            bool retVal = false;
            violationTimeUTC = Clock.UtcNow;
            if (this.DriverInfo == null)
            {
                return retVal;
            }
            if (this.ShiftWorkMinutesRemaining < thresholdMinutes)
            {
                // A violation is not reported during a shift rest or a cycle rest that is still
                // under its minimum.
                if (!IsInShiftRest || IsShiftRestComplete)
                {
                    if (!IsInCycleRest || IsCycleRestComplete)
                    {
                        retVal = true;
                        violationTimeUTC = Clock.UtcNow.AddMinutes(ShiftWorkMinutesRemaining - thresholdMinutes);
                    }
                }
            }
            return retVal;
        }

        public bool IsCycleTimeInViolation(out DateTime violationTimeUTC, int thresholdMinutes = 0)
        {
            bool retVal = false;
            violationTimeUTC = Clock.UtcNow;
            if (this.DriverInfo == null)
            {
                return retVal;
            }
            // Same arithmetic as the drive check: a remaining value below the threshold gives now
            // plus (remaining − threshold).
            if ((CycleWorkMinutesRemaining < thresholdMinutes) && ((!IsInCycleRest) || (IsCycleRestComplete)))
            {
                retVal = true;
                violationTimeUTC = Clock.UtcNow.AddMinutes(CycleWorkMinutesRemaining - thresholdMinutes);
            }
            return retVal;
        }

        public bool IsBreakDue(int thresholdMinutes = 0)
        {
            // A driver already in a qualified break never has a break due.
            if (this.IsInRest)
                return false;
            return this.RestBreakIntervalMinutesRemaining < thresholdMinutes;
        }

        public bool IsBreakDue(out DateTime violationTimeUTC, int thresholdMinutes = 0)
        {
            bool retVal = IsBreakDue(thresholdMinutes);
            DateTime nowTime = Clock.UtcNow;
            if (retVal)
                violationTimeUTC = nowTime.AddMinutes(RestBreakIntervalMinutesRemaining - thresholdMinutes);
            else
                violationTimeUTC = nowTime;
            return retVal;
        }

        public TimeSpan RestBreakIntervalTime
        {
            get
            {
                TimeSpan retVal = System.TimeSpan.FromMinutes(0);

                // The result is zero in rest, zero when neither break interval is configured, and
                // zero for an Exempt driver currently off duty.
                if (!this.IsInRest)
                {
                    if ((this.DriverInfo.MaxRestBreakIntervalMinutes != 0 || this.DriverInfo.MaxLaborBreakIntervalMinutes != 0)
                        && !((this.DriverInfo.ExemptionType == ELDDriverExemptionType.Exempt)
                        && lastCalculatedLogItem != null && (lastCalculatedLogItem.Status == StatusCode.OffDuty)))
                    {
                        var currentDutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(lastCalculatedLogItem, lastCalculatedDutyStatus);
                        // Live time is added only when the current status belongs to
                        // BreakIntervalComposition.
                        if (currentDutyStatus != default(StatusCode) && lastCalculatedLogItem != null && ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.BreakIntervalComposition, currentDutyStatus))
                        {
                            retVal = restBreakIntervalTime.Add(Clock.UtcNow.Subtract(lastCalculatedLogItem.StatusTime));
                        }
                        else
                        {
                            retVal = restBreakIntervalTime;
                        }
                    }
                }

                return retVal;
            }
        }

        public int MaxRestBreakIntervalMinutes
        {
            get
            {
                // Falls back to the shift maximum, then to a positive rest-break interval. The
                // labor interval wins when the last qualified break equals the shift start,
                // meaning no break since the shift began.
                int retVal = this.DriverInfo.MaxDutyShiftTimeMinutes;
                if (this.DriverInfo.MaxRestBreakIntervalMinutes > 0)
                {
                    retVal = this.DriverInfo.MaxRestBreakIntervalMinutes;
                }
                if (this.DriverInfo.MaxLaborBreakIntervalMinutes > 0 && this.LastQualifiedBreak == this.ShiftStartDateTimeUTC && this.shiftStartIndex > -1)
                {
                    retVal = this.DriverInfo.MaxLaborBreakIntervalMinutes;
                }

                return retVal;
            }
        }

        public double RestBreakIntervalMinutesRemaining
        {
            // The value goes negative once the interval is overrun; IsBreakDue compares it against
            // its threshold.
            get { return MaxRestBreakIntervalMinutes - RestBreakIntervalTime.TotalMinutes; }
        }
    }
}
