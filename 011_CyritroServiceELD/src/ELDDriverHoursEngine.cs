/*
 * Computes a driver's hours-of-service totals from an ordered list of ELD log items: cycle and
 * shift on-duty and driving time, and time since the last qualifying break, plus workday records
 * and shift and cycle start indices. Calculate snapshots the items and runs calculate with the
 * time from GetUTCNowTime, which merges consecutive items of the same mapped duty status into
 * StatusTimeSpan objects. Each time the status changes, the closed span goes through
 * qualifyStatusTime and then verifyRestTimes before it joins statusSpans. Those two methods share
 * the isInWorkTime flag by reference and move the shift and cycle start indices. All thresholds,
 * and the single-letter composition strings that say which statuses count for what, come from
 * DriverInfo. After the loop the totals are summed over statusSpans, and the Is…Break properties
 * read the last open span.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// ELD driver hours engine
    /// </summary>
    public class ELDDriverHoursEngine
    {
        /// <summary>
        /// Re-entry guard: calculate returns at once while it is set, and clears it in its finally
        /// block even when an exception escapes.
        /// </summary>
        private bool isCalculating;
        private IEldDriverInfo drvInfo;
        private TimeZoneInfo tzInfo;
        /// <summary>
        /// Null marks the first loop pass in calculate, where the first item opens the initial span
        /// instead of being merged into one.
        /// </summary>
        private IEldDriverLogItem lastLogItem;
        /// <summary>
        /// The span still being built by calculate; after a run it is the last span, and the
        /// Is…Break and …StartUtc properties read it, falling back to false or DateTime.MinValue
        /// before any run.
        /// </summary>
        private StatusTimeSpan currentSpan;
        private StatusTimeSpan previousSpan;
        /// <summary>
        /// Closed spans in log order; each span ends at the time of the item that opens the next
        /// one, so their durations add up to elapsed time without gaps. Rebuilt on every run.
        /// </summary>
        private List<StatusTimeSpan> statusSpans;
        /// <summary>
        /// Workdays added when a shift reset is found, plus whole 24-hour off days for resets
        /// longer than a day.
        /// </summary>
        private List<Workday> workDays;
        /// <summary>
        /// Days subtracted from the current time only when the final span holds a single item among
        /// several, to set where that span ends.
        /// </summary>
        private int offsetDays;

        public bool IsCalculating
        {
            get
            {
                return this.isCalculating;
            }
            private set
            {
                this.isCalculating = value;
            }
        }

        public IEldDriverInfo DriverInfo
        {
            get
            {
                return this.drvInfo;
            }
            set
            {
                // Recalculates only when a different object is assigned; calculate does nothing
                // until Calculate has supplied log items, so assigning it before Calculate only
                // stores it.
                if (this.drvInfo != value)
                {
                    this.drvInfo = value;
                    this.calculate(GetUTCNowTime());
                }
            }
        }

        public IEldDriverLogItem[] LogItems { get; private set; }

        public Workday[] WorkDays
        {
            get
            {
                // Returns a copy so callers cannot change the engine's list, and null rather than
                // an empty array when no workday was recorded or no run has happened.
                if (this.workDays != null && this.workDays.Any())
                {
                    return this.workDays.ToArray();
                }
                return null;
            }
        }

        /// <summary>
        /// The four start indices point into LogItems and are -1 when not found; calculate resets
        /// them at the start of each run and verifyRestTimes moves them as resets are recognized.
        /// </summary>
        public int StartOfCycleBreakIndex { get; private set; }

        public int StartOfShiftBreakIndex { get; private set; }

        public int StartOfCycleIndex { get; private set; }

        public int StartOfShiftIndex { get; private set; }

        /// <summary>
        /// Set for every item after the first; the single-item case sets it to 0.
        /// </summary>
        public int LastItemIndex { get; private set; }

        /// <summary>
        /// Holds the mapped duty status, except with a single log item, where it is that item's raw
        /// status.
        /// </summary>
        public StatusCode LastDutyStatus { get; private set; }

        public TimeSpan CycleOnDutyTime
        {
            get
            {
                return this.cycleOnDutyTime;
            }
        }

        public TimeSpan CycleDrivingTime
        {
            get
            {
                return this.cycleDrivingTime;
            }
        }

        public TimeSpan ShiftOnDutyTime
        {
            get
            {
                return this.shiftOnDutyTime;
            }
        }

        public TimeSpan ShiftDrivingTime
        {
            get
            {
                return this.shiftDrivingTime;
            }
        }

        /// <summary>
        /// End time of the latest qualifying rest break, shift reset or cycle restart, or the first
        /// item's time when the log opens with a shift status; the rest-break interval sum starts
        /// here. DateTime.MinValue until set.
        /// </summary>
        public DateTime LastQualifedBreak
        {
            get
            {
                return this.lastQualifiedBreak;
            }
        }

        public bool IsInQualifiedBreak
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return false;
                }
                return this.currentSpan.IsQualifiedBreakTime;
            }
        }

        public DateTime QualifiedRestStartUtc
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return DateTime.MinValue;
                }
                return this.currentSpan.QualifiedBreakStart;
            }
        }

        public bool IsInShiftRestBreak
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return false;
                }
                return this.currentSpan.IsShiftReset;
            }
        }

        public DateTime ShiftRestStartUtc
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return DateTime.MinValue;
                }
                return this.currentSpan.ShiftResetStart;
            }
        }

        public bool IsInCycleRestBreak
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return false;
                }
                return this.currentSpan.IsCycleReset;
            }
        }

        public DateTime CycleRestStartUtc
        {
            get
            {
                if (this.currentSpan == null)
                {
                    return DateTime.MinValue;
                }
                return this.currentSpan.CycleResetStart;
            }
        }

        /// <summary>
        /// Minutes of break-interval time since LastQualifedBreak, rounded to whole minutes by
        /// calculate.
        /// </summary>
        public TimeSpan RestBreakIntervalTime
        {
            get
            {
                return this.restBreakIntervalTime;
            }
        }

        /// <summary>
        /// Construct Driver Hours Engine
        /// </summary>
        /// <param name="driverInfo">Driver Information</param>
        /// <param name="timeZoneInfo">Current time zone</param>
        /// <param name="offsetDays">Offset days</param>
        public ELDDriverHoursEngine(IEldDriverInfo driverInfo, TimeZoneInfo timeZoneInfo, int offsetDays)
            : this(driverInfo, timeZoneInfo)
        {
            // The chained constructor runs first, so driver info and time zone are set before the
            // offset is stored.
            this.offsetDays = offsetDays;
        }

        private TimeSpan cycleOnDutyTime = TimeSpan.FromMinutes(0);
        private TimeSpan cycleDrivingTime = TimeSpan.FromMinutes(0);
        private TimeSpan shiftOnDutyTime = TimeSpan.FromMinutes(0);
        private TimeSpan shiftDrivingTime = TimeSpan.FromMinutes(0);
        private DateTime lastQualifiedBreak = DateTime.MinValue;
        private DateTime restTimeStartUTC = DateTime.MinValue;
        private TimeSpan restBreakIntervalTime = TimeSpan.FromMinutes(0);
        /// <summary>
        /// Start time of the most recent accepted cycle restart, used to enforce the minimum
        /// interval before the next restart; MinValue means none yet.
        /// </summary>
        private DateTime cycleRestartIntervalEndTime = DateTime.MinValue;

        /// <summary>
        /// Clock used for every calculation; replace it to pin the current time for repeatable
        /// results, before calling Calculate or assigning DriverInfo.
        /// </summary>
        public Func<DateTime> GetUTCNowTime = () => DateTime.UtcNow;
        /// <summary>
        /// Construct Driver Hours Engine
        /// </summary>
        /// <param name="driverInfo">driver Information</param>
        /// <param name="timeZoneInfo">current Timezone</param>
        public ELDDriverHoursEngine(IEldDriverInfo driverInfo, TimeZoneInfo timeZoneInfo)
        {
            this.drvInfo = driverInfo;

            // A null zone falls back to the machine's local zone, which decides where the local
            // midnights of the cycle windows fall.
            if (timeZoneInfo != null)
            {
                this.tzInfo = timeZoneInfo;
            }
            else
            {
                // Use local TimeZone
                this.tzInfo = TimeZoneInfo.Local;
            }
        }

        /// <summary>
        /// Calculated the duty times of the driver
        /// </summary>
        /// <param name="logItems"></param>
        public void Calculate(IEnumerable<IEldDriverLogItem> logItems)
        {
            // Snapshot into an array so the source is enumerated once and the indices kept in
            // spans stay valid; a null argument makes ToArray throw.
            this.LogItems = logItems.ToArray();

            this.calculate(GetUTCNowTime());
        }

        private void calculate(DateTime utcNow)
        {         
            // With no items, or during a run, the previous totals and indices are left as they
            // were.
            if (this.isCalculating || this.LogItems == null || !this.LogItems.Any()) {
                return;
            }
            this.isCalculating = true;

            // Create List
            this.statusSpans = new List<StatusTimeSpan>();
            this.workDays = new List<Workday>();

            // True while the driver is in a work period; qualifyStatusTime sets it when work
            // starts, and both it and verifyRestTimes clear it when a long enough rest ends the
            // period.
            bool isInWorkTime = false;

            try
            {
                int driveCycleIdx;
                // Loop through and find each terminating status span
                this.StartOfCycleBreakIndex = this.LastItemIndex = -1;
                this.StartOfShiftBreakIndex = this.StartOfShiftIndex = this.StartOfCycleIndex = -1;
                this.cycleRestartIntervalEndTime = DateTime.MinValue;
                this.lastLogItem = null;
                this.currentSpan = null;
                this.previousSpan = null;

                for (int i = 0; i < this.LogItems.Count(); i++)
                {
                    bool isExplosivesBreak = false;
                     // Determine the current status
                    StatusCode dutyStatus;

                    if (lastLogItem == null)
                    {
                        lastLogItem = this.LogItems[i];

                        // The first item maps with OffDuty as the fallback, so an item whose code
                        // has no mapping starts an off-duty span.
                        StatusCode dutyStatus2 = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(this.LogItems[i], StatusCode.OffDuty);
                        currentSpan = new StatusTimeSpan(this.LogItems[i], i, dutyStatus2);

                        // If initial status is working then start shift and cycle
                        if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.DutyShiftComposition, dutyStatus2))
                        {
                            this.StartOfShiftIndex = i;

                            // A shift that starts with the log has had no break yet, so the break
                            // interval is counted from the first item.
                            this.lastQualifiedBreak = this.currentSpan.StartTime;
                        }

                        if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.OnDutyWorkCycleComposition, dutyStatus2))
                        {
                            this.StartOfCycleIndex = i;
                        }
                    }
                    else
                    {
                        // Codes with no mapping, such as a 30-minute break or adverse conditions,
                        // inherit the current span's status and simply extend it.
                        dutyStatus = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(this.LogItems[i], this.currentSpan.DutyStatus);

                        // If status is working then start shift and cycle
                        if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.DutyShiftComposition, dutyStatus))
                        {
                            // Only set shift index if it hasn't been set !!!!
                            if (this.StartOfShiftIndex == -1) {
                                // Once set, the shift start only moves when verifyRestTimes
                                // recognizes a reset.
                                this.StartOfShiftIndex = i;
                            }
                        }

                        if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.OnDutyWorkCycleComposition, dutyStatus) && this.StartOfCycleIndex == -1)
                        {
                            this.StartOfCycleIndex = i;
                        }

                        // The span is extended to this item before the change check, so a closing
                        // span ends exactly when the next begins. Example: Driving at 08:00,
                        // Driving at 09:00 and OnDuty at 10:00 give a Driving span 08:00–10:00
                        // with indices 0–2, and a new OnDuty span starting at index 2.
                        this.currentSpan.Merge(this.LogItems[i], i);

                        // With explosives attendance enabled, a 30-minute break item opens an
                        // on-duty span of its own, which counts as a rest break.
                        if (
                            this.DriverInfo.ExplosiveAttendanceEnable
                            && this.LogItems[i].Status == StatusCode._30MinBreak
                        )
                        {
                            // Forcing a new span even when the previous one was also on duty lets
                            // the break be judged on its own in verifyRestTimes.
                            isExplosivesBreak = true;
                            dutyStatus = StatusCode.OnDuty;
                        }
                        // if status has changed
                        if (isExplosivesBreak || dutyStatus != this.currentSpan.DutyStatus)
                        {
                            // Classification must come first: qualifyStatusTime uses the work
                            // state as it stood during the span, and verifyRestTimes may then end
                            // the work period and move the shift or cycle start past this span.
                            // Reversed, a rest would be classified with the state that follows it.
                            this.qualifyStatusTime(ref isInWorkTime);

                            this.verifyRestTimes(ref isInWorkTime);

                            // Item completed and verified
                            this.statusSpans.Add(this.currentSpan);

                            this.previousSpan = this.currentSpan;

                            this.currentSpan = new StatusTimeSpan(this.LogItems[i], i, dutyStatus);

                            if (isExplosivesBreak) {
                                this.currentSpan.IsExplosivesBreak = true;
                            }
                        }

                        this.lastLogItem = this.LogItems[i];
                        this.LastItemIndex = i;
                        this.LastDutyStatus = dutyStatus;
                    }
                }

                // The last item opened a fresh span with no later item. It is closed at the
                // current time minus offsetDays and verified so the …Break properties reflect the
                // ongoing status, but it is not added to statusSpans, so the totals below do not
                // include it.
                if (this.currentSpan.StartIdx == this.currentSpan.EndIdx && this.LogItems.Count() > 1)
                {
                    this.currentSpan.EndTime = utcNow.AddDays(-offsetDays);

                    // Run final verifications on last span
                    this.qualifyStatusTime(ref isInWorkTime);
                    this.verifyRestTimes(ref isInWorkTime);
                }
                // If last items is the same start then add to the end
                else  if (this.currentSpan.StartIdx != this.currentSpan.EndIdx)
                {
                    // Run final verifications on last span
                    this.qualifyStatusTime(ref isInWorkTime);
                    this.verifyRestTimes(ref isInWorkTime);

                    // Add last item to list
                    this.statusSpans.Add(this.currentSpan);
                }
                else if (this.LogItems.Count() == 1)
                {
                    // With a single item, the span runs from that item to now and its work and
                    // cycle flags are set directly before verification; it is not added to
                    // statusSpans either.
                    var sItem = this.LogItems[0];

                    this.LastItemIndex = 0;
                    this.LastDutyStatus = sItem.Status;

                    this.currentSpan.EndIdx = this.currentSpan.StartIdx;
                    this.currentSpan.EndTime = utcNow;

                    var dutyStatus2 = ELDDriverHoursEngine.GetDutyStatusFromStatusCode(this.lastLogItem, StatusCode.OffDuty);

                    // If initial status is working then start shift and cycle
                    if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.DutyShiftComposition, dutyStatus2))
                    {
                        this.StartOfShiftIndex = 0;
                        this.currentSpan.IsWorkTime = isInWorkTime = true;
                    }

                    if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.OnDutyWorkCycleComposition, dutyStatus2))
                    {
                        this.StartOfCycleIndex = 0;
                        this.currentSpan.IsCycleTime = true;
                    }

                    this.qualifyStatusTime(ref isInWorkTime);
                    this.verifyRestTimes(ref isInWorkTime);
                }

                // A zero or negative drive cycle length falls back to the on-duty work cycle
                // length.
                if (this.DriverInfo.DriveCycleLength > 0)
                {
                    driveCycleIdx = this.DriverInfo.DriveCycleLength;
                }
                else
                {
                    driveCycleIdx = this.DriverInfo.OnDutyWorkCycleLength;
                }

                // Each window start is now moved back one day fewer than the cycle length, passed
                // to the helper with the engine's time zone; with a length of 8 that is now minus
                // 7 days.
                DateTime driveCycleStart = DateTimeHelper.GetLocalMidnightUTC(utcNow.AddDays(-(driveCycleIdx - 1)), this.tzInfo);
                DateTime workCycleDaysStartTime = DateTimeHelper.GetLocalMidnightUTC(utcNow.AddDays(-(this.DriverInfo.OnDutyWorkCycleLength - 1)), this.tzInfo);
                // Calculate the specified driver hours
                if (this.StartOfCycleIndex >= 0 && this.LogItems[this.StartOfCycleIndex].StatusTime <= workCycleDaysStartTime)
                {
                    // If the cycle began on or before the window start, only spans starting inside
                    // the window count; otherwise everything from the cycle start index counts.
                    // With no cycle start (-1) every span passes the index test and only
                    // IsCycleTime filters. Emergency spans are excluded and the sum is rounded to
                    // whole minutes.
                    this.cycleOnDutyTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartTime >= workCycleDaysStartTime && s.IsCycleTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));
                }
                else
                {
                    this.cycleOnDutyTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartIdx >= this.StartOfCycleIndex && s.IsCycleTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));
                }

                // Driving before a later cycle start must not count, so the window start moves up
                // to that start.
                if (this.StartOfCycleIndex >= 0 && this.LogItems[this.StartOfCycleIndex].StatusTime > driveCycleStart)
                {
                    driveCycleStart = this.LogItems[this.StartOfCycleIndex].StatusTime;
                }

                this.cycleDrivingTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartTime >= driveCycleStart && s.IsDrivingTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));
              
                // With StartOfShiftIndex at -1 every span passes the index test.
                this.shiftOnDutyTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartIdx >= this.StartOfShiftIndex && s.IsWorkTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));

                this.shiftDrivingTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartIdx >= this.StartOfShiftIndex && s.IsDrivingTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));

                // Counts break-interval time from the end of the last qualifying break; with
                // LastQualifedBreak at MinValue every flagged span counts.
                this.restBreakIntervalTime = TimeSpan.FromMinutes(Math.Round(this.statusSpans.Where(s => s.StartTime >= this.LastQualifedBreak && s.IsRestBreakIntervalTime && !s.IsEmergency).Sum(s => s.DurationMinutes)));
              
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the original as inner exception; the finally block
                // still clears the guard so later calls can run.
                throw new Exception("Error Calculating Driver Hours.", ex);
            }
            finally
            {
                this.isCalculating = false;
            }
        }

        /// <summary>
        /// Flags the just-closed span as work, driving, cycle and break-interval time and moves
        /// isInWorkTime in or out of work. It returns false when the span was too short to have the
        /// effect its status would give. Which DriverInfo threshold applies depends on whether the
        /// driver is currently in work.
        /// </summary>
        private bool qualifyStatusTime(ref bool isInWorkTime)
        {
            // Failed validation?
            bool fail = false;

            // True when the span's status letter is in the duty shift composition; decides whether
            // driving and short interruptions count toward shift time.
            bool inDutyShift = ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.DutyShiftComposition, this.currentSpan.DutyStatus);

            switch(this.currentSpan.DutyStatus)
            {
                case StatusCode.OnDuty:
                    // Outside work, on-duty time starts work only at MaximumOnDutyRestTimeMinutes
                    // or more; inside work it counts only if on duty belongs to the shift
                    // composition and lasts at least MinimumOnDutyWorkTimeMinutes. Example: with a
                    // value of 15, a 10-minute on-duty span while off does not start work and
                    // keeps IsWorkTime false.
                    if ((!isInWorkTime && this.currentSpan.DurationMinutes >= this.DriverInfo.MaximumOnDutyRestTimeMinutes)
                        || (isInWorkTime && inDutyShift && this.currentSpan.DurationMinutes >= this.DriverInfo.MinimumOnDutyWorkTimeMinutes))
                    {
                        this.currentSpan.IsWorkTime = isInWorkTime = true;
                    }
                    else
                    {
                        fail = true;
                    }
                    break;

                case StatusCode.Driving:
                    // Driving puts the driver in work once it reaches the matching threshold; it
                    // counts as shift time only when D is in the shift composition.
                    if ((!isInWorkTime && this.currentSpan.DurationMinutes >= this.DriverInfo.MaximumDriveRestTimeMinutes)
                        || (isInWorkTime && this.currentSpan.DurationMinutes >= this.DriverInfo.MinimumDriveWorkTimeMinutes))
                    {
                        this.currentSpan.IsWorkTime = inDutyShift;
                        this.currentSpan.IsDrivingTime = isInWorkTime = true;
                    }
                    else
                    {
                        fail = true;
                    }
                    break;

                case StatusCode.SleeperBerth:
                {
                    this.currentSpan.IsWorkTime = inDutyShift;
                    // A long enough sleeper period ends work; a shorter one within work keeps the
                    // span counted as work time, and outside work it stays non-work.
                    if (isInWorkTime && (this.currentSpan.DurationMinutes >= this.DriverInfo.MaximumSleeperBerthWorkTimeMinutes))
                    {
                        isInWorkTime = false;
                        this.currentSpan.IsWorkTime = false;
                    }
                    else if (!isInWorkTime || (this.currentSpan.DurationMinutes >= this.DriverInfo.MinimumSleeperBerthRestTimeMinutes))
                    {
                        this.currentSpan.IsWorkTime = isInWorkTime;
                    }
                    else
                    {
                        fail = true;
                        this.currentSpan.IsWorkTime = isInWorkTime;
                    }
                    break;
                }

                case StatusCode.OilFieldOffDuty:
                    // Oil-field off duty ends work regardless of its length.
                    this.currentSpan.IsWorkTime = isInWorkTime = false;
                    break;

                default:
                    // Off duty, emergency and any other status: a long enough span ends work,
                    // while a short one within work counts as shift time only when its status
                    // letter is in the shift composition.
                    if (isInWorkTime && (this.currentSpan.DurationMinutes >= this.DriverInfo.MaximumOffDutyWorkTimeMinutes))
                    {
                        this.currentSpan.IsWorkTime = isInWorkTime = false;
                    }
                    else if (!isInWorkTime || (this.currentSpan.DurationMinutes >= this.DriverInfo.MinimumOffDutyRestTimeMinutes))
                    {
                        this.currentSpan.IsWorkTime = isInWorkTime;
                    }
                    else
                    {
                        fail = true;
                        this.currentSpan.IsWorkTime = inDutyShift;
                    }
                    break;
            }

            // These use the work state after the switch, so a span that just ended work gets
            // neither flag.
            this.currentSpan.IsCycleTime = isInWorkTime && ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.OnDutyWorkCycleComposition, this.currentSpan.DutyStatus);
            this.currentSpan.IsRestBreakIntervalTime = isInWorkTime && ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.BreakIntervalComposition, this.currentSpan.DutyStatus);

            return !fail;
        }

        private void addWorkDay(int startIndex, int endIndex)
        {
            // Does nothing when either index is -1, for example when no shift has started yet.
            if (startIndex == -1 || endIndex == -1)
            {
                return;
            }

            var isBigDayAdjustmentEnable = this.DriverInfo.MaxBigDayDutyShiftTimeMinutes > 0;

            // The start time and the work total come from StartOfShiftIndex while location fields
            // come from startIndex; the only caller passes StartOfShiftIndex for both.
            var startTime = LogItems[this.StartOfShiftIndex].StatusTime;
            var endTime = LogItems[endIndex].StatusTime;

            // True when the shift's work minutes in statusSpans, rounded, stay within
            // MaxDutyShiftTimeMinutes; the rest span that triggered the reset is not in the list
            // yet.
            var isOnDutyOverride = Math.Round(this.statusSpans.Where(s => s.StartIdx >= this.StartOfShiftIndex && s.IsWorkTime).Sum(s => s.DurationMinutes)) <= this.DriverInfo.MaxDutyShiftTimeMinutes;

            // Check for emergency weather
            var isEmergencyCondition = this.LogItems.Any(l => l.StatusTime >= startTime && l.StatusTime <= endTime && l.Status == StatusCode.AdverseConditions);

            // The big-day flag needs the shift over its limit, big-day handling enabled by a
            // positive MaxBigDayDutyShiftTimeMinutes, and no adverse-conditions item in the shift;
            // the third argument is false here and true for the off days from addOffDays.
            this.workDays.Add(new Workday(startTime, endTime, false,  isOnDutyOverride, !isOnDutyOverride && isBigDayAdjustmentEnable && !isEmergencyCondition, LogItems[startIndex].LatitudeDecimal, LogItems[startIndex].LongitudeDecimal, LogItems[startIndex].Location, LogItems[endIndex].LatitudeDecimal, LogItems[endIndex].LongitudeDecimal, LogItems[endIndex].Location, isEmergencyCondition));
        }

        private void addOffDays(DateTime fromTime, DateTime toTime)
        {
            // Steps through whole 24-hour blocks from fromTime that end by toTime. Example: a
            // 50-hour rest starting 06:00 yields blocks ending after 24 and 48 hours; a third
            // would end at 72 hours and is skipped.
            DateTime startTime = fromTime;
            DateTime endTime = fromTime.AddHours(24);

            while(endTime <= toTime)
            {
                // A block is added only after an existing workday that ends by its start, so
                // nothing is added when the list is empty and blocks never overlap earlier days.
                if (this.workDays.Any() && this.workDays[this.workDays.Count - 1].EndTime <= startTime) {
                    this.workDays.Add(new Workday(startTime, endTime, true, true, false, 0, 0, "", 0, 0, "", false));
                }

                startTime = endTime;
                endTime = startTime.AddHours(24);
            }
        }

        private void verifyRestTimes(ref bool isInWorkTime)
        {
            // Tests the just-closed span for four kinds of rest, each measured together with the
            // run of directly preceding spans in the relevant composition: a qualifying rest
            // break, a shift reset, a cycle restart and a split sleeper pair. Each test can change
            // the span's flags, the start indices, lastQualifiedBreak and the work state, and
            // later tests see the earlier changes.
            bool inBreakCycleP = false;
            int foundStartIdx = -1;

            if (
                ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.RestBreakComposition, this.currentSpan.DutyStatus)
                ||
                (this.currentSpan.IsExplosivesBreak && this.DriverInfo.ExplosiveAttendanceEnable)
            )
            {
                // Example: off duty for 20 minutes then this 15-minute sleeper span, with F and S
                // in the composition and a minimum of 30, adds up to 35 minutes, qualifies, and
                // the break start is 35 minutes before the span's end. For an explosives break the
                // span's own on-duty time always counts.
                TimeSpan breakDuration = this.GetTotalDurationFromContinuousSpans(this.currentSpan, this.DriverInfo.RestBreakComposition, out foundStartIdx);

                if (breakDuration.TotalMinutes >= this.DriverInfo.MinRestBreakTimeMinutes)
                {
                    this.currentSpan.IsQualifiedBreakTime = true;
                    this.currentSpan.QualifiedBreakStart = this.currentSpan.EndTime - breakDuration;

                    // Track last qualifying off duty time
                    this.lastQualifiedBreak = this.currentSpan.EndTime;
                }
            }

            if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.DutyShiftResetComposition, this.currentSpan.DutyStatus))
            {
                TimeSpan breakDuration = this.GetTotalDurationFromContinuousSpans(this.currentSpan, this.DriverInfo.DutyShiftResetComposition, out foundStartIdx);

                if (breakDuration.TotalMinutes >= this.DriverInfo.DutyShiftResetMinRestMinutes)
                {
                    this.currentSpan.IsShiftReset = true;
                    this.currentSpan.ShiftResetStart = this.currentSpan.EndTime - breakDuration;

                    // Set Shift Start
                    this.addWorkDay(this.StartOfShiftIndex, this.currentSpan.StartIdx);
                    this.StartOfShiftIndex = this.currentSpan.EndIdx;

                    // Track last qualifying off duty time
                    this.lastQualifiedBreak = this.currentSpan.EndTime;

                    // If this is a Big Day
                    if (this.currentSpan.Duration > TimeSpan.FromHours(24))
                    {
                        // A rest longer than 24 hours also records the whole days it covers as off
                        // days after the workday just added.
                        this.addOffDays(this.currentSpan.StartTime, this.currentSpan.EndTime);
                    }

                    // End Shift
                    this.currentSpan.IsWorkTime = isInWorkTime = false;
                }
            }

            // Also accepted: an off-duty span when the composition string contains A or B.
            if (ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.WorkCycleRestComposition, this.currentSpan.DutyStatus) 
                ||
                ((this.DriverInfo.WorkCycleRestComposition.Contains("A") || this.DriverInfo.WorkCycleRestComposition.Contains("B")) && this.currentSpan.DutyStatus == StatusCode.OffDuty)
            )
            {
                // A minimum rest of zero or less turns cycle restarts off.
                if (this.DriverInfo.WorkCycleRestartMinRestMinutes > 0)
                {
                    DateTime intervalMinTime = DateTime.MinValue;

                    if (this.DriverInfo.MinimumWorkCycleRestartIntervalMinutes > 0)
                    {
                        // Before any restart in this run, the interval is measured from the item
                        // at StartOfCycleBreakIndex when that is set. With an interval of zero,
                        // intervalMinTime stays MinValue and does not restrict.
                        if (cycleRestartIntervalEndTime == DateTime.MinValue && StartOfCycleBreakIndex > -1) 
                        {
                            cycleRestartIntervalEndTime = this.LogItems[StartOfCycleBreakIndex].StatusTime;
                        }

                        intervalMinTime = cycleRestartIntervalEndTime.AddMinutes(
                            this.DriverInfo.MinimumWorkCycleRestartIntervalMinutes);
                    }

                    if (intervalMinTime <= this.currentSpan.EndTime)
                    {
                        DateTime compliantStartTime;
                        DateTime compliantEndTime = this.currentSpan.EndTime;

                        foundStartIdx = -1;
                        TimeSpan breakDuration = this.GetTotalDurationFromContinuousSpans(
                            this.currentSpan, 
                            this.DriverInfo.WorkCycleRestComposition, 
                            out foundStartIdx);

                        DateTime breakDurationStartTime = this.currentSpan.EndTime - breakDuration;

                        
                        // Only the part of the rest after the earliest allowed time counts.
                        // Example: the previous restart started Monday 00:00 with a 168-hour
                        // interval, so intervalMinTime is the next Monday 00:00; a rest from
                        // Sunday 20:00 to Tuesday 08:00 counts from Monday 00:00 for 32 hours,
                        // short of a 2040-minute minimum.
                        if (breakDurationStartTime > intervalMinTime)
                        {
                            compliantStartTime = breakDurationStartTime;
                        } 
                        else
                        {
                            compliantStartTime = intervalMinTime;
                        }

                        var compliantDuration = getDurationInMinutes(compliantStartTime, compliantEndTime);


                        if (compliantDuration >= this.DriverInfo.WorkCycleRestartMinRestMinutes)
                        {
                            // The restart start is recorded once the length is met, even if the
                            // window check below rejects it.
                            this.currentSpan.CycleResetStart = compliantStartTime;

                            var restartEnabled = cycleRestartWindow_A_Enabled() || cycleRestartWindow_B_Enabled();

                            var isInRestartWindow = cycleRestartWindow_A_And_B_Valid(
                                compliantStartTime,
                                compliantEndTime);

                            // Without an enabled restart window, a long enough rest resets the
                            // cycle; with one, the rest must also contain the required windows.
                            if (!restartEnabled
                                ||
                                isInRestartWindow)
                            {
                                this.currentSpan.IsCycleReset = true;
                                this.currentSpan.IsWorkTime = isInWorkTime = false;
                                // The cycle and shift restart at the item that ended the rest, and
                                // the rest's first span index is kept in StartOfCycleBreakIndex.
                                this.StartOfCycleBreakIndex = foundStartIdx;
                                this.StartOfCycleIndex = this.StartOfShiftIndex = this.currentSpan.EndIdx;

                                // Track last qualifying off duty time
                                this.lastQualifiedBreak = this.currentSpan.EndTime;
                                // The next restart may start no earlier than this start plus the
                                // minimum interval.
                                this.cycleRestartIntervalEndTime = compliantStartTime;   
                            }
                        }
                    }
                }
            }

            // Start index of the current sleeper rest run; a partner must end before it.
            int sbStartIdx = -1;

            if (!string.IsNullOrEmpty(this.DriverInfo.SBDutyShiftCompsition))
            {
                // Split sleeper handling runs only when the composition names period A, B or both.
                if (this.DriverInfo.SBDutyShiftCompsition.Contains("A") || this.DriverInfo.SBDutyShiftCompsition.Contains("B"))
                {
                    // Check for Period A
                    if (this.DriverInfo.SBDutyShiftCompsition.Contains("A") && ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.SBPeriodAComposition, this.currentSpan.DutyStatus))
                    {
                        TimeSpan breakDuration = this.GetTotalDurationFromContinuousSpans(this.currentSpan, this.DriverInfo.SBPeriodAComposition, out foundStartIdx);

                        if (breakDuration.TotalMinutes >= this.DriverInfo.SBPeriodAMinRestMinutes)
                        {
                            this.currentSpan.IsSB_PeriodA = true;
                            this.currentSpan.SBDuration = breakDuration;

                            inBreakCycleP = true;
                            sbStartIdx = foundStartIdx;
                        }
                    }

                    // Check for Period B
                    if (this.DriverInfo.SBDutyShiftCompsition.Contains("B") && ELDDriverHoursEngine.CompositionContainsStatus(this.DriverInfo.SBPeriodBComposition, this.currentSpan.DutyStatus))
                    {
                        TimeSpan breakDuration = this.GetTotalDurationFromContinuousSpans(this.currentSpan, this.DriverInfo.SBPeriodBComposition, out foundStartIdx);

                        if (breakDuration.TotalMinutes >= this.DriverInfo.SBPeriodBMinRestMinutes)
                        {
                            this.currentSpan.IsSB_PeriodB = true;
                            // When the span qualifies for both periods, the B result overwrites
                            // the A duration and start index.
                            this.currentSpan.SBDuration = breakDuration;

                            inBreakCycleP = true;
                            sbStartIdx = foundStartIdx;
                        }
                    }

                    if (inBreakCycleP)
                    {
                        // Picks the latest earlier span that CheckSBPreviousPotentialPartnerSpan
                        // accepts as a partner.
                        StatusTimeSpan sbPartner = this.statusSpans.Where(s => this.CheckSBPreviousPotentialPartnerSpan(s, sbStartIdx)).LastOrDefault();

                        // Example: a 3-hour partner and this 7-hour rest add up to 600 minutes,
                        // which pairs them when SBMinTotalRestTimeMinutes is 600.
                        if (sbPartner != null && (this.currentSpan.SBDuration + sbPartner.SBDuration).TotalMinutes >= this.DriverInfo.SBMinTotalRestTimeMinutes)
                        {
                            switch (this.DriverInfo.SBShiftResetOption)
                            {
                                case SBShiftResetOptionType.AfterFirstRest:
                                    // The shift is counted from the end of the first rest; the
                                    // work state stays as qualifyStatusTime set it.
                                    this.StartOfShiftIndex = sbPartner.EndIdx;
                                    break;

                                case SBShiftResetOptionType.AfterSecondRest:
                                    // The shift restarts after this rest and the driver leaves
                                    // work.
                                    this.StartOfShiftIndex = this.currentSpan.EndIdx;
                                    isInWorkTime = false;
                                    break;

                                case SBShiftResetOptionType.AfterFirstRestButExcludingSecondRest:
                                    this.StartOfShiftIndex = sbPartner.EndIdx;

                                    // An SBDuration longer than the span itself means the rest
                                    // joined earlier contiguous spans; walking back from the
                                    // newest while they start at or after the rest start, those
                                    // spans are taken out of work time.
                                    if (this.currentSpan.Duration < this.currentSpan.SBDuration)
                                    {
                                        DateTime startSplit = this.currentSpan.EndTime - this.currentSpan.SBDuration;

                                        for (int s = this.statusSpans.Count - 1; s >= 0; s--)
                                        {
                                            if (this.statusSpans[s].StartTime >= startSplit)
                                            {
                                                this.statusSpans[s].IsWorkTime = false;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // This rest itself is not work time either, and the driver
                                    // leaves work.
                                    this.currentSpan.IsWorkTime = isInWorkTime = false;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private TimeSpan GetTotalDurationFromContinuousSpans(StatusTimeSpan currenSpan, string composition, out int startIndex)
        {
            // Adds the span's duration to those of the spans right before it, walking statusSpans
            // from the newest and stopping at the first whose status letter is not in the
            // composition. startIndex ends as the earliest included StartIdx, or the current
            // span's own when none join. Example: a 2-hour sleeper span before a current 8-hour
            // off-duty span, with "FS", gives 10 hours and the sleeper's index. Index and skip
            // checks read currentSpan rather than the parameter; every caller passes currentSpan.
            TimeSpan duration = currenSpan.Duration;
            startIndex = this.currentSpan.StartIdx;

            for(int s = this.statusSpans.Count - 1; s >= 0; s--)
            {
                StatusTimeSpan span = this.statusSpans[s];
                if (this.currentSpan.StartIdx != span.StartIdx)
                {
                    if (ELDDriverHoursEngine.CompositionContainsStatus(composition, span.DutyStatus))
                    {
                        duration += span.Duration;
                        startIndex = span.StartIdx;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return duration;
        }
        
        // Validates SB split partners
        private bool CheckSBPreviousPotentialPartnerSpan(StatusTimeSpan potentialSpan, int maxIndex)
        {
            // A partner is the other period when both A and B are enabled, or the same period when
            // only one is; it must start after the current shift start and end before maxIndex.
            // Because spans share boundary indices, a span directly before the rest run ends at
            // maxIndex and is excluded. When the current span is both A and B, the B test decides.
            bool checkResult = false;

            if (this.currentSpan.IsSB_PeriodA && this.DriverInfo.SBDutyShiftCompsition.Contains("A"))
            {
                if (this.DriverInfo.SBDutyShiftCompsition.Contains("B"))
                {
                    checkResult = potentialSpan.IsSB_PeriodB && potentialSpan.StartIdx > this.StartOfShiftIndex && potentialSpan.EndIdx < maxIndex;
                }
                else
                {
                    checkResult = potentialSpan.IsSB_PeriodA && potentialSpan.StartIdx > this.StartOfShiftIndex && potentialSpan.EndIdx < maxIndex;
                }
            }

            if (this.currentSpan.IsSB_PeriodB && this.DriverInfo.SBDutyShiftCompsition.Contains("B"))
            {
                if (this.DriverInfo.SBDutyShiftCompsition.Contains("A"))
                {
                    checkResult = potentialSpan.IsSB_PeriodA && potentialSpan.StartIdx > this.StartOfShiftIndex && potentialSpan.EndIdx < maxIndex;
                }
                else
                {
                    checkResult = potentialSpan.IsSB_PeriodB && potentialSpan.StartIdx > this.StartOfShiftIndex && potentialSpan.EndIdx < maxIndex;
                }
            }

            return checkResult;
        }

        private double getDurationInMinutes(DateTime startTime, DateTime endTime)
        {
            // Negative when endTime is before startTime.
            var timeSpan = endTime.Subtract(startTime);
            return timeSpan.TotalMinutes;
        }

        private bool cycleRestartWindow_A_Enabled()
        {
            // A window whose start equals its end counts as disabled.
            return this.DriverInfo.FirstWorkCycleRestWindowStartTime != this.DriverInfo.FirstWorkCycleRestWindowEndTime;
        }

        private bool cycleRestartWindow_B_Enabled()
        {
            return this.DriverInfo.SecondWorkCycleRestWindowStartTime != this.DriverInfo.SecondWorkCycleRestWindowEndTime;
        }

        private bool restPeriodsOverlap(
            TimeSpan aStart,
            TimeSpan aEnd,
            TimeSpan bStart,
            TimeSpan bEnd)
        {
            // Returns true unless one interval ends at or before the other starts, so touching
            // intervals do not overlap. Example: 01:00–05:00 and 05:00–09:00 give false.
            var startAIsBeforeEndA = aStart <= aEnd;
            var endAIsBeforeStartB = aEnd <= bStart;
            var startBIsBeforeEndB = bStart <= bEnd;
            var endBIsBeforeStartA = bEnd <= aStart;

            var isAEntirelyBeforeB = startAIsBeforeEndA && endAIsBeforeStartB && startBIsBeforeEndB;
            var isBEntirelyBeforeA = startBIsBeforeEndB && endBIsBeforeStartA && startAIsBeforeEndA;

            var checkResult = !isAEntirelyBeforeB && !isBEntirelyBeforeA;

            return checkResult;
        }

        private bool BreakContainsRestPeriod(
            DateTime breakStart,
            DateTime breakEnd,
            TimeSpan periodStart,
            TimeSpan periodEnd)
        {
            // Looks for a UTC day, from the date of breakStart on, whose window from day plus
            // periodStart to day plus periodEnd lies fully inside the break; periodEnd may exceed
            // 24 hours for windows crossing midnight. Example: a break from Saturday 20:00 to
            // Monday 08:00 UTC with a 01:00–05:00 window fails on Saturday and passes on Sunday.
            var overlapsBreak = false;
            // The loop stops once a day's window would end at or after breakEnd, so a window
            // ending exactly at breakEnd is not examined.
            for (var trackDate = breakStart.ToUniversalTime().Date;
                !overlapsBreak && trackDate.Add(periodEnd) < breakEnd.ToUniversalTime();
                    trackDate = trackDate.AddDays(1)
                    )
            {
                var periodStartTime = trackDate.Add(periodStart).ToUniversalTime();
                if (periodStartTime >= breakStart.ToUniversalTime())
                {
                    var periodEndTime = trackDate.Add(periodEnd).ToUniversalTime();
                    if (periodEndTime <= breakEnd.ToUniversalTime())
                    {
                        overlapsBreak = true;
                    }
                }
            }
            return overlapsBreak;
        }

        private bool cycleRestartWindow_A_And_B_Valid(
            DateTime breakStart,
            DateTime breakEnd)
        {
            // Decides whether the rest covers the enabled restart windows, given as times of day
            // in DriverInfo. Returns false when neither window is enabled; the caller does not
            // rely on the result in that case.
            var returnValue = false;

            var startTimeA = this.DriverInfo.FirstWorkCycleRestWindowStartTime;
            var endTimeA = this.DriverInfo.FirstWorkCycleRestWindowEndTime;
            var startTimeB = this.DriverInfo.SecondWorkCycleRestWindowStartTime;
            var endTimeB = this.DriverInfo.SecondWorkCycleRestWindowEndTime;

            // A start at or after the end means the window crosses midnight, so the end moves a
            // day later. Example: 22:00–02:00 becomes 22:00–26:00.
            if (startTimeA >= endTimeA)
            {
                endTimeA = endTimeA.Add(TimeSpan.FromMinutes(24 * 60));
            }

            if (startTimeB >= endTimeB)
            {
                endTimeB = endTimeB.Add(TimeSpan.FromMinutes(24 * 60));
            }

            if (
                cycleRestartWindow_A_Enabled()
                && cycleRestartWindow_B_Enabled()
                && this.restPeriodsOverlap(
                    startTimeA, endTimeA,
                    startTimeB, endTimeB))
            {
                    // Overlapping windows: the rest must contain each window on some day.
                    returnValue = (BreakContainsRestPeriod(breakStart, breakEnd, startTimeA, endTimeA)
                        && BreakContainsRestPeriod(breakStart, breakEnd, startTimeB, endTimeB));
            }
            else if (
                cycleRestartWindow_A_Enabled()
                && cycleRestartWindow_B_Enabled()
                && !this.restPeriodsOverlap(
                    startTimeA, endTimeA,
                    startTimeB, endTimeB))
            {

                // Separate windows: each BreakContainsRestPeriod call searches days on its own,
                // and adding 24 hours to one window makes its call start from the day after
                // breakStart's date; either window may be the shifted one.
                returnValue = (BreakContainsRestPeriod(breakStart, breakEnd, startTimeA, endTimeA)
                    // Applying 1 day for B time should invert it to match A window...
                            && BreakContainsRestPeriod(breakStart, breakEnd, startTimeB.Add(TimeSpan.FromHours(24)), endTimeB.Add(TimeSpan.FromHours(24))))
                                          ||
                    (BreakContainsRestPeriod(breakStart, breakEnd, startTimeA.Add(TimeSpan.FromHours(24)), endTimeA.Add(TimeSpan.FromHours(24)))  &&  BreakContainsRestPeriod(breakStart, breakEnd, startTimeB, endTimeB) )
                                ; 
            }
            else if (
               cycleRestartWindow_A_Enabled()
               && !cycleRestartWindow_B_Enabled()
                )
            {
                // Only one window enabled: the rest must contain that window.
                returnValue = (BreakContainsRestPeriod(breakStart, breakEnd, startTimeA, endTimeA)
                        );
            }
            else if (
               !cycleRestartWindow_A_Enabled()
               && cycleRestartWindow_B_Enabled()
                )
            {
                returnValue = (BreakContainsRestPeriod(breakStart, breakEnd, startTimeB, endTimeB)
                        );
            }

            return returnValue;
        }

        /// <summary>
        /// Maps a log item status to the duty status used for hours calculation
        /// </summary>
        /// <param name="logItem">Log item</param>
        /// <param name="currentDutyStatus">Duty status kept when the item does not change it</param>
        public static StatusCode GetDutyStatusFromStatusCode(IEldDriverLogItem logItem, StatusCode currentDutyStatus)
        {
            // Codes not listed below, and a null item, keep the passed-in status, which is how an
            // item such as a 30-minute break extends the running span.
            StatusCode dutyStatus = currentDutyStatus;

            if (logItem != null)
            {
                switch (logItem.Status)
                {
                    case StatusCode.OffDuty:
                    // Personal use maps to off duty and yard moves and exempt driving map to on
                    // duty; both emergency codes map to EmergencyOn.
                    case StatusCode.PersonalUseOff:
                    case StatusCode.PersonalUseOn:
                        dutyStatus = StatusCode.OffDuty;
                        break;

                    case StatusCode.OilFieldOffDuty:
                        dutyStatus = StatusCode.OilFieldOffDuty;
                        break;

                    case StatusCode.OnDuty:
                    case StatusCode.UnauthorizedOnDuty:
                    case StatusCode.YardMoveOff:
                    case StatusCode.YardMoveOn:
                    case StatusCode.ExemptDriving:
                        dutyStatus = StatusCode.OnDuty;
                        break;

                    case StatusCode.Driving:
                    case StatusCode.UnauthorizedDriving:
                    case StatusCode.IntermediateLogConventional:
                    case StatusCode.IntermediateLogReduced:
                        dutyStatus = StatusCode.Driving;
                        break;

                    case StatusCode.SleeperBerth:
                        dutyStatus = StatusCode.SleeperBerth;
                        break;

                    case StatusCode.EmergencyOff:
                    case StatusCode.EmergencyOn:
                        dutyStatus = StatusCode.EmergencyOn;
                        break;
                }
            }

            return dutyStatus;
        }

        /// <summary>
        /// Checks whether the composition contains the code of the status
        /// </summary>
        /// <param name="composition">Composition string</param>
        /// <param name="status">Duty status</param>
        public static bool CompositionContainsStatus(string composition, StatusCode status)
        {
            // Each duty status maps to one letter: N on duty, D driving, S sleeper berth, a period
            // for emergency, and F for everything else, including oil-field off duty. Example:
            // "NDS" matches OnDuty but not OffDuty. A null composition throws.
            string statusCode = "F";

            switch (status)
            {
                case StatusCode.OnDuty:
                    statusCode = "N";
                    break;

                case StatusCode.Driving:
                    statusCode = "D";
                    break;

                case StatusCode.SleeperBerth:
                    statusCode = "S";
                    break;

                case StatusCode.EmergencyOn:
                    statusCode = ".";
                    break;

                default:
                    statusCode = "F";
                    break;
            }

            return composition.Contains(statusCode);
        }

        /// <summary>
        /// Checks whether the composition contains the codes of all statuses
        /// </summary>
        /// <param name="composition">Composition string</param>
        /// <param name="statuscodes">Duty statuses</param>
        public static bool CompositionContainsStatuses(string composition, params StatusCode[] statuscodes)
        {
            // An empty status list gives true; the loop stops at the first missing code.
            bool containsAll = true;

            foreach (StatusCode statusCode in statuscodes)
            {
                containsAll &= ELDDriverHoursEngine.CompositionContainsStatus(composition, statusCode);
                if (!containsAll)
                {
                    break;
                }
            }

            return containsAll;
        }

        #region sub class

        /// <summary>
        /// A run of consecutive log items sharing one mapped duty status, carrying the flags set by
        /// qualifyStatusTime and verifyRestTimes. StartIdx and EndIdx index LogItems, and a closed
        /// span's end is the item that opened the next span.
        /// </summary>
        private class StatusTimeSpan
        {
            public int StartIdx { get; set; }

            public int EndIdx { get; set; }

            public DateTime StartTime { get; set; }

            public DateTime EndTime { get; set; }

            /// <summary>
            /// Zero for a span that has merged no later item.
            /// </summary>
            public TimeSpan Duration
            {
                get
                {
                    return this.EndTime.Subtract(this.StartTime);
                }
            }

            public double DurationMinutes
            {
                get
                {
                    return this.EndTime.Subtract(this.StartTime).TotalMinutes;
                }
            }

            public StatusCode DutyStatus { get; set; }

            public bool IsQualifiedBreakTime { get; set; }

            public DateTime QualifiedBreakStart { get; set; }

            public bool IsRestBreakIntervalTime { get; set; }

            public bool IsExplosivesBreak { get; set; }

            public bool IsShiftReset { get; set; }

            public DateTime ShiftResetStart { get; set; }

            public bool IsCycleReset { get; set; }

            public DateTime CycleResetStart { get; set; }

            public bool IsCycleTime { get; set; }

            public bool IsWorkTime { get; set; }

            public bool IsDrivingTime { get; set; }

            public bool IsSB_PeriodA { get; set; }

            public bool IsSB_PeriodB { get; set; }

            /// <summary>
            /// Rest length used for split sleeper pairing; it can include preceding contiguous
            /// spans and so exceed Duration.
            /// </summary>
            public TimeSpan SBDuration { get; set; }

            /// <summary>
            /// Both emergency codes map to EmergencyOn, so this covers each; such spans are left
            /// out of every total that calculate sums.
            /// </summary>
            public bool IsEmergency
            {
                get
                {
                    // Emergency duty status
                    return this.DutyStatus == StatusCode.EmergencyOn;
                }
            }

            public StatusTimeSpan(IEldDriverLogItem item, int index, StatusCode dutyStatus)
            {
                this.StartIdx = this.EndIdx = index;

                this.StartTime = this.EndTime = item.StatusTime;
                this.DutyStatus = dutyStatus;
            }

            /// <summary>
            /// Extends the span to this item without changing its status; the caller then decides
            /// whether the item instead opens a new span.
            /// </summary>
            public void Merge(IEldDriverLogItem item, int index)
            {
                this.EndIdx = index;
                this.EndTime = item.StatusTime;
            }
        }
        #endregion
    }
}
