using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Represents a paper log sheet for a driver
    /// </summary>
    public class ELDDriverLog
    {
        /// <summary>
        /// The date for this log
        /// </summary>
        public DateTime Date { get; private set; }

        /// <summary>
        /// The date for this log in UTC
        /// </summary>
        /// <value>The date to UT.</value>
        DateTime DateToUTC { get; set; }

        /// <summary>
        /// Contains all the log records for this driver and day
        /// </summary>
        public ELDDriverLogSummary Summary { get; private set; }

        protected IELDService eldService;

        /// <summary>
        /// The Last Known Status at the end of this Log Day
        /// </summary>
        private StatusCode lastKnownStatus = StatusCode.OffDuty;

        public DateTime LastCalculation { get; private set; }


        /// <summary>
        /// The start time of this entire log
        /// </summary>
        public DateTime StartDateTime { get; private set; }

        /// <summary>
        /// The start time of the full 24 hour period of this Driver's Log,
        /// which may be during this ELDLog day or previous day..
        /// </summary>
        public DateTime FirstStatus24HourStartTime { get; private set; }

        /// <summary>
        /// Total calculated on duty, not resting, and not driving time in this log
        /// </summary>
        private double onDutyTimeMinutes = 0.0f;

        /// <summary>
        /// Total calculated on duty and not driving, or resting in this log
        /// </summary>
        private double onDutyNotDrivingOrRestingTimeMinutes = 0.0f;

        /// <summary>
        /// Total calculated off duty time in this log
        /// </summary>
        private double offDutyTimeMinutes = 0.0f;

        /// <summary>
        /// Total calulated driving time in this log
        /// </summary>
        private double drivingTimeMinutes = 0.0f;

        /// <summary>
        /// Total calculated break time in this log
        /// </summary>
        private double breakTimeMinutes = 0.0f;

        /// <summary>
        /// Total calculated personal conveyance time
        /// </summary>
        private double pcTimeMinutes = 0.0f;

        /// <summary>
        /// Total calculated yard move time
        /// </summary>
        private double ymTimeMinutes = 0.0f;

        /// <summary>
        /// The last seen status within this day, if the current time is within this day, 
        /// then this is the last in progress status for this driver
        /// </summary>
        DateTime lastStatusTime = DateTime.Today.ToUniversalTime();

        /// <summary>
        /// The currently accumulated total distance
        /// </summary>
        decimal totalDistance = 0.0m;

        /// <summary>
        /// Returns the Total Distance accumulated so far for this driver;
        /// </summary>
        /// <value>The total distance.</value>
        public decimal TotalDistance
        {
            get
            {
                return this.totalDistance;
            }
        }

        System.Collections.Generic.List<ELDDriverLogItem> data;

        // the timezone of this driver's log book
        TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

        /// <summary>
        /// Returns the Start Engine (Odometer) Hours for this day
        /// </summary>
        public decimal StartEngineHours
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns the End Engine (Odometer) Hours for this day
        /// </summary>
        public decimal EndEngineHours
        {
            get;
            private set;
        }

        /// <summary>
        /// The Start Odometer Kilometres for this day
        /// </summary>
        /// <value>The start odometer kilometres.</value>
        public decimal StartOdometerKilometres {
            get;
            private set;
        }

        /// <summary>
        /// The End Odometer Kilometres for this day
        /// </summary>
        /// <value>The end odometer kilometres.</value>
        public decimal EndOdometerKilometres
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates the log for the given date and driver summary
        /// </summary>
        public ELDDriverLog(DateTime date, ELDDriverLogSummary summary)
        {
            this.signatureRecord = null;
            this.Date = date;
            this.Summary = summary;
            this.DriverID = summary.DriverInfo.DriverID;

            this.timeZoneInfo = ELDService.GetTimezoneInfo(this.Summary.DriverInfo.TimeZone);

            // Start of the following local day, in UTC. Most queries use it as the exclusive upper
            // bound, so they cover exactly one local day starting at Date.
            this.DateToUTC = DateTimeHelper.AddDaysToUTCTime(this.Date, this.timeZoneInfo, 1);
            this.eldService = Evteza.ServiceContainer.GetService<IELDService>();
            // Records when the log object was built, not when the driving day starts.
            this.StartDateTime = Clock.UtcNow;
            this.LastCalculation = DateTime.MinValue;
            // Replaced with Date at the start of every Calculate. Until then the in-progress
            // getters measure from today's local midnight.
            this.lastStatusTime = DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, this.timeZoneInfo);

            this.CoDriverIDs = new List<string>();
            this.TrailerIds = new List<string>();
            this.ShippingIds = new List<string>();
        }

        /// <summary>
        /// Calculates the time and distance totals for this log day.
        /// </summary>
        /// <param name="isUnauthorised">If set to <c>true</c> the unidentified driver records are used.</param>
        public void Calculate(bool isUnauthorised=false)
        {
            LastCalculation = Clock.UtcNow;
            SetSigned();
            List<ELDDriverLogItem> unauthorisedItems = GetUnauthorisedLogs(false);
            List<ELDDriverLogItem> driverLogGraphData;
            if (isUnauthorised)
            {   driverLogGraphData= unauthorisedItems;
            }
            else{
                driverLogGraphData = GetLogGraphData(false);
            }
            List<ELDDiagnosticItem> logsForDriver = GetDiagnosticLogsForDriver();

            int firstLogIndex = 0;

            // Set from the unidentified-driver records whichever list feeds the totals.
            UnidentifiedDriverRecords = unauthorisedItems.Count()>0;

            // Every accumulator is zeroed so Calculate can run again without double counting.
            onDutyTimeMinutes = offDutyTimeMinutes = drivingTimeMinutes = breakTimeMinutes = onDutyNotDrivingOrRestingTimeMinutes=pcTimeMinutes = ymTimeMinutes= 0.0f;
            totalDistance = 0.0m;
            // The first record's time slice is measured from the start of the log day, so time
            // before midnight is never counted here.
            lastStatusTime = this.Date;

            StatusCode lastStatusBeforeThisEntry = StatusCode.OffDuty;

            lastKnownStatus = StatusCode.OffDuty;

            decimal startDistanceOdo = 0;
            decimal endDistanceOdo = 0;
            bool gotStartDistOdo = false;
            string lastVehicleID = "";

            if (driverLogGraphData != null && driverLogGraphData.Count > 0)
            {
                // When the first record falls after Date, nothing carries into the day and the
                // driver is taken to be off duty until that record.
                if (driverLogGraphData[0].StatusTime > this.Date)
                {
                    FirstStatus24HourStartTime = driverLogGraphData[0].StatusTime;
                    firstLogIndex = 0;
                }
                else
                {
                    // The first record lies before Date, so its status is what the driver was in
                    // when the day began.
                    lastKnownStatus = getDutyStatus(driverLogGraphData[0].Status, lastStatusBeforeThisEntry);


                    // goto the first entry on or after the Date
                    int firstEntryForDateIndex = 1;
                    while (firstEntryForDateIndex < driverLogGraphData.Count &&
                        driverLogGraphData[firstEntryForDateIndex].StatusTime < this.Date)
                    {
                        ++firstEntryForDateIndex;
                    }

                    if (firstEntryForDateIndex < driverLogGraphData.Count)
                    {
                        FirstStatus24HourStartTime = driverLogGraphData[firstEntryForDateIndex].StatusTime;

                        firstLogIndex = firstEntryForDateIndex;

                    }
                    else
                    {
                        // Every record is before Date, so the loop below does not run and only the
                        // end-of-day tail is assigned.
                        firstLogIndex = driverLogGraphData.Count;
                    }

                }

                if (firstLogIndex <= driverLogGraphData.Count - 1)
                {
                    // Odometer values are stored in hectometres; dividing by 10 gives kilometres,
                    // e.g. 1234567 becomes 123456.7.
                    StartOdometerKilometres = driverLogGraphData[firstLogIndex].OdometerHectometre / 10;
                    StartEngineHours = driverLogGraphData[firstLogIndex].EngineHours;
                }
                else
                {
                    // With no record on or after Date, the latest earlier record gives the
                    // starting readings.
                    StartOdometerKilometres = driverLogGraphData[driverLogGraphData.Count - 1].OdometerHectometre / 10;
                    StartEngineHours = driverLogGraphData[driverLogGraphData.Count - 1].EngineHours;
                }

                EndOdometerKilometres = driverLogGraphData[driverLogGraphData.Count - 1].OdometerHectometre / 10;
                EndEngineHours = driverLogGraphData[driverLogGraphData.Count - 1].EngineHours;
            }
          
            string lastT1 = "";
            string lastT2 = "";
            string lastShipper = "";

            // When the list is empty, firstLogIndex stays 0 and the loop does not run.
            for (int dataIndex = firstLogIndex; dataIndex < driverLogGraphData.Count; ++dataIndex)
            {
                ELDDriverLogItem dlog = driverLogGraphData[dataIndex];

                // Keeps each co-driver once and never lists the driver as their own co-driver.
                if (!this.CoDriverIDs.Contains(dlog.CoDriverID) && !string.IsNullOrEmpty(dlog.CoDriverID) && Summary.DriverInfo.DriverID != dlog.CoDriverID)
                {
                    this.CoDriverIDs.Add(dlog.CoDriverID);
                }

                this.CheckTrailerAndShippingIdLists(dlog.Trailer1, dlog.Trailer2, dlog.Shipper, ref lastT1, ref lastT2, ref lastShipper);

           
                // try to set the driver ID (only needed if there is a multi-driver car or something)
                if (this.DriverID == string.Empty && !string.IsNullOrEmpty(dlog.DriverID))
                {
                    this.DriverID = dlog.DriverID;
                }

                // try to determine if there were any diagnostic or malfunction indicators
                MalfunctionIndicators |= dlog.MalfunctionFlag == 1;
                DataDiagIndicators |= dlog.DiagnosticFlag == 1;


                // get  the time slice between the last status and THIS status
                // note:   This is the amount of time that the
                // driver stayed in the last Status before this one happened
                double timeDelta = dlog.StatusTime.Subtract(lastStatusTime).TotalMinutes;

                // Must be updated after the delta is taken, or the slice would always be zero.
                lastStatusTime = dlog.StatusTime;


                // distance calculations, restarted whenever the vehicle changes,
                // since the odometers of two separate vehicles do not match up.
                if (lastVehicleID != dlog.VehicleID)
                {

                    lastVehicleID = dlog.VehicleID;
                    startDistanceOdo = 0;
                    endDistanceOdo = 0;
                    gotStartDistOdo = false;
                }

                // These statuses mean the vehicle is moving, so they open or continue a distance
                // segment.
                if (dlog.Status == StatusCode.Driving ||
                    dlog.Status == StatusCode.IntermediateLogConventional ||
                    dlog.Status == StatusCode.IntermediateLogReduced ||
                    dlog.Status == StatusCode.YardMoveOn ||
                    dlog.Status == StatusCode.PersonalUseOn ||
                    dlog.Status == StatusCode.ExemptDriving)
                { 


                    // The first moving record starts the segment. Later moving records only extend
                    // it.
                    if (!gotStartDistOdo)
                    {
                        endDistanceOdo = startDistanceOdo = dlog.OdometerHectometre;
                        gotStartDistOdo = true;
                    }
                    else if(dataIndex == driverLogGraphData.Count - 1){//count the last one in the day

                        endDistanceOdo = dlog.OdometerHectometre;
                        gotStartDistOdo = false;
                    }
                }
                else
                {
                    // The first non-moving record after movement ends the segment at its odometer
                    // reading.
                    if (gotStartDistOdo)
                    {
                        endDistanceOdo = dlog.OdometerHectometre;
                        gotStartDistOdo = false;
                    }
                }

                // Adds a segment once it is closed. A start reading of 0 is never counted. For
                // example, 1000 to 1250 hectometres adds 25 km.
                if (startDistanceOdo > 0 && !gotStartDistOdo)
                {
                    totalDistance += (endDistanceOdo - startDistanceOdo) / 10;
                    endDistanceOdo = startDistanceOdo = 0;
                }



                // assign the elapsed time to the appropriate time bucket for the status
                StatusCode calculatedStatusBeforeThisEntry = lastKnownStatus;
                lastStatusBeforeThisEntry = lastKnownStatus;
                // Intermediate and other non-duty records leave the status unchanged, so their
                // slices keep going to the current duty bucket.
                lastKnownStatus = getDutyStatus(dlog.Status, lastKnownStatus);
                this.assignTimeToAccumulator(calculatedStatusBeforeThisEntry, timeDelta);
            }

            // when this log day is still in progress, add the trailers and shipper of the current vehicle
            if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
            {
                ELDVehicleInfo lastVehicle = eldService.CurrentVehicle;
                if (lastVehicle != null)
                { 
                    // this is a bit tricky...the Shipper Id and Trailer Ids are essentially on different logs.  
                    // we don't want to duplicate them if the shipper/trailers haven't changed


                    // compare and possibly  add Trailer Ids.
                    CheckTrailerAndShippingIdLists(lastVehicle.Trailer1Id,
                                                   lastVehicle.Trailer2Id,
                                                   lastVehicle.Shipper,
                                               ref lastT1, ref lastT2, ref lastShipper);
                }
            }


            // For a finished day, the time from the last record to the end of the day goes to the
            // last known status. For today, the getters add the running time instead.
            if (Date != DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
            {
                DateTime endOfDay = DateTimeHelper.GetEndOfDayUtc(Date, timeZoneInfo);
                double deltaStatus = endOfDay.Subtract(lastStatusTime).TotalMinutes;
                StatusCode newStatus = getDutyStatus(lastKnownStatus, lastStatusBeforeThisEntry);
                this.assignTimeToAccumulator(newStatus, deltaStatus);
            }

        }

        /// <summary>
        /// Trailer and shipper values must not be null, because Equals is called on them. Entries
        /// are added only when the values change from the previous record, and the lists never hold
        /// duplicates.
        /// </summary>
        private void CheckTrailerAndShippingIdLists(string trailer1, string trailer2, string shipper,
            ref string lastT1, ref string lastT2, ref string lastShipper)
        {

            // compare and possibly  add Trailer Ids.
            if (!trailer1.Equals(lastT1, StringComparison.OrdinalIgnoreCase) || !trailer2.Equals(lastT2, StringComparison.OrdinalIgnoreCase))
            {
                lastT1 = trailer1;
                lastT2 = trailer2;

                // Builds "[T1]" or "[T1] [T2]". When trailer 1 is empty, nothing is added, even if
                // trailer 2 is set.
                string trailerIdCombined = !string.IsNullOrEmpty(lastT1) ? String.Format("[{0}]{1}", lastT1, !String.IsNullOrEmpty(lastT2) ? String.Format(" [{0}]", lastT2) : "") : "";

                if (!string.IsNullOrEmpty(trailerIdCombined) && !this.TrailerIds.Contains(trailerIdCombined))
                {
                    this.TrailerIds.Add(trailerIdCombined);
                }
            }


            if (!shipper.Equals(lastShipper, StringComparison.OrdinalIgnoreCase))
            {
                lastShipper = shipper;

                if (!string.IsNullOrEmpty(lastShipper))
                {
                    // Shippers are stored bracketed, in the same style as trailers.
                    string shippingId = String.Format("[{0}]", lastShipper);
                    if (!this.ShippingIds.Contains(shippingId))
                    {
                        this.ShippingIds.Add(shippingId);
                    }
                }
            }

           
        }

        /// <summary>
        /// Adds the specified amount of time to the correct bucket
        /// </summary>
        void assignTimeToAccumulator(StatusCode itemStatus, double timeDelta)
        {
            // Statuses not listed here add time to no bucket. Yard move counts
            // as on duty, and personal conveyance counts as off duty.
            switch (itemStatus)
            {
                case StatusCode.OffDuty:
                    this.offDutyTimeMinutes += timeDelta;
                    break;
                case StatusCode.OnDuty:
                    this.onDutyTimeMinutes += timeDelta;
                    this.onDutyNotDrivingOrRestingTimeMinutes += timeDelta;
                    break;
                case StatusCode.Driving:
                    this.onDutyTimeMinutes += timeDelta;
                    this.drivingTimeMinutes += timeDelta;
                    break;
                case StatusCode.SleeperBerth:
                    this.onDutyTimeMinutes += timeDelta;
                    this.breakTimeMinutes += timeDelta;
                    break;
                case StatusCode.YardMoveOn:
                    this.ymTimeMinutes += timeDelta;
                    this.onDutyTimeMinutes += timeDelta;
                    this.onDutyNotDrivingOrRestingTimeMinutes += timeDelta;
                    break;
                case StatusCode.PersonalUseOn:
                    this.pcTimeMinutes += timeDelta;
                    this.offDutyTimeMinutes += timeDelta;
                    break;
            }
        }

        /// <summary>
        /// Determines the  duty status of the passed in log record item
        /// </summary>
        /// <returns>The duty status.</returns>
        StatusCode getDutyStatus(StatusCode newStatus, StatusCode previousStatus)
        {
            // Any status not listed keeps the previous duty status, so log entries that are not
            // duty changes do not alter the bucket.
            StatusCode returnStatus = previousStatus;

            switch (newStatus)
            {
                case StatusCode.OffDuty:
                case StatusCode.OnDuty:
                case StatusCode.Driving:
                case StatusCode.SleeperBerth:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                    returnStatus = newStatus;
                    break;
                // Assumed and edited statuses are folded into the basic duty statuses the
                // accumulators understand.
                case StatusCode.OilFieldOffDuty:
                    returnStatus = StatusCode.OffDuty;
                    break;
                case StatusCode.UnauthorizedOnDuty:
                    returnStatus = StatusCode.OnDuty;
                    break;
                case StatusCode.UnauthorizedDriving:
                    returnStatus = StatusCode.Driving;
                    break;
                case StatusCode.YardMoveOff:
                case StatusCode.ExemptDriving:
                    returnStatus = StatusCode.OnDuty;
                    break;
                case StatusCode.PersonalUseOff:
                    returnStatus = StatusCode.OffDuty;
                    break;
            }

            return returnStatus;
        }

        /// <summary>
        /// Returns all driver logs in this Date for the current drier
        /// </summary>
        /// <returns>The logs.</returns>
        public List<ELDDriverLogItem> GetLogs()
        {
            return eldService.db.driverLogsTable.GetDriverLogsByStatusTimeRange(Summary.DriverInfo.DriverID, this.Date, this.Date.AddDays(1));
        }

        public ELDDriverLogItem signatureRecord { get; set; }
        public string DriverID = String.Empty;

        /// <summary>
        /// Driver's Id List of Co-Drivers on the Same Vehicle
        /// </summary>
        public List<string> CoDriverIDs {get;set;}
        public List<string> TrailerIds {get;set;}
        public List<string> ShippingIds {get;set;        }

        public void RefreshData()
        {
            // Results are cached in data. GetLogsWithoutSummarySignature reuses them until
            // RefreshData is called again.
            data = eldService.db.driverLogsTable.GetDriverLogsWithoutSignatureSummarysStatusTimeRange(Summary.DriverInfo.DriverID, this.Date, this.Date.AddDays(1));
        }

        /// <summary>
        /// Gets the logs without summary signature.
        /// </summary>
        /// <returns>The logs without summary signature.</returns>
        public List<ELDDriverLogItem> GetLogsWithoutSummarySignature(bool includeSuggestedEditItems)
        {

            // Loads lazily on first use.
            if (this.data == null)
            {
                RefreshData();

            }

            if (includeSuggestedEditItems)
            {
                return data;
            }
            else
            {
                return data.Where(x => !x.IsSuggestedAddItem && !x.IsSuggestedEditItem).ToList();
            }
        }

        /// <summary>
        /// Gets the log graph data.
        /// </summary>
        /// <returns>The log graph data.</returns>
        public List<ELDDriverLogItem> GetLogGraphData(bool includeSuggestedEditItems)
        {
            if (includeSuggestedEditItems)
            {
                return eldService.db.driverLogsTable.GetDriverLogGraphData(Summary.DriverInfo.DriverID, this.Date,DateToUTC);
            }
            else
            {
                // Suggested additions and edits are proposals not yet accepted, so they are left
                // out of the totals.
                return eldService.db.driverLogsTable.GetDriverLogGraphData(Summary.DriverInfo.DriverID, this.Date, DateToUTC).Where(x => !x.IsSuggestedAddItem && !x.IsSuggestedEditItem).ToList();
            }
        }

        /// <summary>
        /// Gets the diagnostic logs for driver.
        /// </summary>
        /// <returns>The diagnostic logs for driver.</returns>
        public List<ELDDiagnosticItem> GetDiagnosticLogsForDriver()
        {
            return eldService.db.malfunctionDiagnosticTable.GetAllDiagnosticEventsForDriverByTimeRange(Summary.DriverInfo.DriverID, this.Date, DateToUTC);
        }

        /// <summary>
        /// Gets the unauthorised logs.
        /// </summary>
        /// <returns>The unauthorised logs.</returns>
        public List<ELDDriverLogItem> GetUnauthorisedLogs(bool includeSuggestedEditItems)
        {
            if (includeSuggestedEditItems)
            {
                return eldService.db.driverLogsTable.GetUnauthorizedDriverLogsByTimeRange(Date,DateToUTC);
            }
            else
            {
                // Not filtered by driver; these are all unidentified-driver records in the day's
                // range.
                return eldService.db.driverLogsTable.GetUnauthorizedDriverLogsByTimeRange(Date,DateToUTC).Where(x => !x.IsSuggestedAddItem && !x.IsSuggestedEditItem).ToList();
            }
        }

        /// <summary>
        /// Gets the suggested edit logs.
        /// </summary>
        /// <returns>The suggested edit logs.</returns>
        public List<ELDDriverLogItem> GetSuggestedEditLogs()
        {
            return eldService.db.driverLogsTable.GetSuggestedEditLogs(Summary.DriverInfo.DriverID, this.Date, this.Date.AddDays(1));
        }

        public bool IsSigned
        {
            get
            {
                // SetSigned always leaves a record, so after it the only question is that record's
                // flag.
                if (this.signatureRecord == null)
                {
                    SetSigned();
                }
                return this.signatureRecord != null && signatureRecord.IsSigned;
            }
            private set
            {
                if (this.signatureRecord == null)
                {
                    // Creates an unsigned signature record dated at the end of the day when none
                    // is held.
                    this.signatureRecord = new ELDDriverLogItem()
                    {
                        Status = StatusCode.Signature,
                        StatusTime = DateToUTC,
                        DriverID = this.Summary.DriverInfo.DriverID
                    };
                }
                if (this.signatureRecord != null)
                {
                    this.signatureRecord.IsSigned = value;
                    // Changing the flag in either direction stamps the current time.
                    this.signatureRecord.SignedTimeUTC = Clock.UtcNow;
                }
            }
        }

        public DateTime SignedTimeUTC
        {
            get
            {
                // Stays DateTime.MinValue only when no signature record exists.
                var returnDT = DateTime.MinValue;

                if (this.signatureRecord == null)
                {
                    SetSigned();
                }

                if (this.signatureRecord != null)
                {
                    returnDT = this.signatureRecord.SignedTimeUTC;
                }

                return returnDT;
            }
        }

        public void SetSigned()
        {
            // Takes the first stored signature record in the day's range. Any further ones are
            // ignored.
            signatureRecord = eldService.db.driverLogsTable.GetDriverLogsSignaturesStatusTimeRange(Summary.DriverInfo.DriverID, this.Date, DateToUTC).FirstOrDefault();

            // With no stored signature, an unsigned placeholder is kept so that callers never see
            // null.
            if (this.signatureRecord == null)
            {
                this.signatureRecord = new ELDDriverLogItem(this.DriverID)
                {
                    Status = StatusCode.Signature,
                    StatusTime = DateToUTC,
                    IsSigned = false
                };
            }
        }

        /// <summary>
        /// Gets the on duty time in MINUTES
        /// </summary>
        public double OnDutyTimeMinutes
        {
            get
            {
                    // Adds the running time only while today is in progress. The last record's
                    // time up to now has not been assigned by Calculate.
                    double returnTime = this.onDutyTimeMinutes;

                    if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo)) // is this DATE currently "In progress"
                    {
                        // add the currently accumulated in-progress time
                        if (this.lastKnownStatus == StatusCode.OnDuty ||
                            this.lastKnownStatus == StatusCode.Driving ||
                            this.lastKnownStatus == StatusCode.SleeperBerth ||
                            this.lastKnownStatus == StatusCode.YardMoveOn)
                        {
                            // Uses the last record's time from the most recent Calculate. Values
                            // grow between calls even without a new Calculate.
                            returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                        }
                    }
                    
                    return returnTime;
            }
        }

        /// <summary>
        /// Gets the on duty not driving or resting time in MINUTES
        /// </summary>
        public double OnDutyNotDrivingOrRestingTimeMinutes
        {
            get
            {
                double returnTime = this.onDutyNotDrivingOrRestingTimeMinutes;

                // Counts on-duty and yard-move time that is not driving or rest.
                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo)) // is this DATE currently "In progress"
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.OnDuty ||
                         this.lastKnownStatus == StatusCode.YardMoveOn)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Gets the personal cinveyance time in MINUTES
        /// </summary>
        public double PersonalConveyanceTimeMinutes
        {
            get
            {
                double returnTime = this.pcTimeMinutes;

                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo)) // is this DATE currently "In progress"
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.PersonalUseOn)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Gets the yard moves time in MINUTES.
        /// </summary>
        public double YardMovesTimeMinutes
        {
            get
            {
                double returnTime = this.ymTimeMinutes;

                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo)) // is this DATE currently "In progress"
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.YardMoveOn)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Gets the off duty time in MINUTES
        /// </summary>
        public double OffDutyTimeMinutes
        {
            get
            {
                double returnTime = this.offDutyTimeMinutes;

                // Personal conveyance also counts as off duty, matching assignTimeToAccumulator.
                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.OffDuty ||
                        this.lastKnownStatus == StatusCode.PersonalUseOn)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Gets the driving time in MINUTES
        /// </summary>
        public double DrivingTimeMinutes
        {
            get
            {
                double returnTime = this.drivingTimeMinutes;

                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.Driving)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Gets the break time in MINUTES
        /// </summary>
        public double BreakTimeMinutes
        {
            get
            {
                double returnTime = this.breakTimeMinutes;

                if (Date == DateTimeHelper.GetLocalMidnightUTC(Clock.UtcNow, timeZoneInfo))
                {
                    // add the currently accumulated in-progress time
                    if (this.lastKnownStatus == StatusCode.SleeperBerth)
                    {
                        returnTime = returnTime + (Clock.UtcNow.Subtract(this.lastStatusTime)).TotalMinutes;
                    }
                }

                return returnTime;
            }
        }

        /// <summary>
        /// Returns the MALF Indicator found in any status , during this date
        /// </summary>
        /// <value><c>true</c> if malfunction indicators; otherwise, <c>false</c>.</value>
        public bool MalfunctionIndicators { get; private set; }

        /// <summary>
        /// returns the SPecial "Data Diagnositcs Exist" Flag found in any record in this date
        /// </summary>
        /// <value><c>true</c> if data diag indicators; otherwise, <c>false</c>.</value>
        public bool DataDiagIndicators { get; private set; }


        /// <summary>
        /// if there are any unidentified driver records
        /// </summary>
        /// <value><c>true</c> if unidentified driver records; otherwise, <c>false</c>.</value>
        public bool UnidentifiedDriverRecords { get; private set; }


        /// <summary>
        /// Return true if the driver has any driver logs with location/malf diag issues
        /// </summary>
        /// <returns><c>true</c>, if driver logs have location error was doed, <c>false</c> otherwise.</returns>
        public bool DoDriverLogsHaveLocationError()
        {
            return eldService.db.driverLogsTable.DoDriverLogsHaveLocationError(Summary.DriverInfo.DriverID, this.Date,this.DateToUTC);
        }
    }
}
