/*
 * Coordinates hours-of-service data between the driver screens, the ELD database and the server.
 * Server messages reach OnHosMessage through the message dispatcher, and OnHosMessage routes each
 * one by the kind in field 4 to a Process method. Those methods update the tables and the drivers
 * held in memory, then raise popup events. Driver actions such as login, logout, duty changes,
 * edits, signing, transfers and diagnostics build their records through newRecord, number them
 * from one stored sequence, store them and send them. Logged-in drivers live in a locked list that
 * Start rebuilds from the user table. The active driver lives in DriverState and is kept in the
 * settings, and a scheduled task re-evaluates hours and compliance every minute.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Misc;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Locations;
using Cyritro.Service.HoS;
using Cyritro.Service.ELD.Data;
using Cyritro.Service.ELD.ELDDriver;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The hours-of-service (ELD) service. It logs drivers in and out, records every duty status
    /// change in the ELD database and sends it to the server in an HS message, keeps each driver's
    /// remaining hours, and handles log downloads, edits, certification, unassigned driving, DOT
    /// log transfers, PIN resets and malfunction and diagnostic events. It answers the server's HS
    /// messages and owns the EMS translator, the motion controller and the inactivity timer.
    /// </summary>
    public class ELDService : IELDService, IService
    {
        public const string TAG = "ELDService";

        public static LogMask EldLogMask = LogMask.Log10;

        /// <summary>
        /// Settings key for the active driver's ID; restoreDrivers reads it at Start so the same
        /// driver is active again after a restart.
        /// </summary>
        const string ActiveDriverKey = "eld.active.driver";
        /// <summary>
        /// Settings key for the ticks of the last logout, read back as a UTC time; with no logout
        /// stored it reads as tick 0.
        /// </summary>
        const string LastLogOffKey = "eld.last.logoff.ticks";
        /// <summary>
        /// Prefix of one boolean setting per driver; the driver ID is appended, so "D7" uses the
        /// key with "D7" at its end.
        /// </summary>
        const string PinResetKey = "eld.pin.reset.";
        /// <summary>
        /// Format of every time sent to the server: hours, minutes and seconds, a space, then day,
        /// month and two-digit year.
        /// </summary>
        const string RecordTimeFormat = "HHmmss ddMMyy";
        /// <summary>
        /// Period of the scheduled evaluation, in seconds, passed to the scheduler in Start.
        /// </summary>
        const int EvaluatePeriodSeconds = 60;

        readonly IniFile settings;
        /// <summary>
        /// Every read or change of this list takes a lock on the list itself. It holds the same
        /// driver objects handed to callers, so a change to one of them is seen everywhere.
        /// </summary>
        readonly List<ELDDriverUser> loggedInDrivers = new List<ELDDriverUser>();
        /// <summary>
        /// Malfunction codes now in effect; newRecord sets each record's malfunction flag from
        /// whether this set is empty.
        /// </summary>
        readonly HashSet<string> activeMalfunctions = new HashSet<string>();
        /// <summary>
        /// Data diagnostic codes now in effect. setDiagnosticIndicator changes both sets under the
        /// lock on activeMalfunctions.
        /// </summary>
        readonly HashSet<string> activeDataDiagnostics = new HashSet<string>();
        /// <summary>
        /// Makes the read, increment and write of the stored sequence one step, so records made at
        /// the same time in this process get different numbers.
        /// </summary>
        readonly object sequenceLock = new object();
        readonly ELDEMSTranslatorService emsTranslator;
        readonly ELDMotionController motionController;
        readonly BoolState movingState;
        readonly BoolState ignitionState;
        readonly BoolState emsConnectivityState;
        readonly IntState violationState;
        readonly BoolState isBigDayState;
        ELDVehicleInfo currentVehicle;
        /// <summary>
        /// Odometer in tenths of a kilometre at the last read with a GPS fix. The value -1 means no
        /// baseline yet, so the first read of MetersSinceValidCoords sets one.
        /// </summary>
        decimal lastValidCoordsOdometer = -1;

        public ELDService(IniFile deviceSetting)
        {
            settings = deviceSetting;
            // Registered first: the driver settings and logs built below look the service up.
            ServiceContainer.AddService<IELDService>(this);
            PopupService = ServiceContainer.GetService<IPopupService>();

            // Opens the ELD database that every table access below goes through.
            db = new EldDB();
            // Starts from the configuration kept in the device settings; the server's
            // configuration message later updates it through Parse.
            eldConfiguration = new ELDConfigurationMessage(settings["Configuration"]);
            CurrentELDDiagnosticEvents = new List<ELDDiagnosticEvent>();

            // Whenever a non-null driver becomes active, its ID is copied to the shared user-name
            // state; clearing the active driver leaves the last name in place.
            DriverState = StateService.This.Find<DriverState>("eld.driver.state");
            var username = StateService.This.Find<StringState>("driver.username");
            DriverState.StateChanged += driver => { if (driver != null) username.Value = driver.DriverID; };
            // Another vehicle's unit: its information is on its way from the server.
            StateService.This.Find<StringState>("avlid.state").StateChanged += avlId =>
            {
                // An empty ID is ignored. Reading CurrentVehicle here may load the vehicle from
                // its table the first time.
                if (!string.IsNullOrEmpty(avlId) && (CurrentVehicle == null || CurrentVehicle.AVL_ID != avlId))
                    popup(ELDPopupEvents.ConnectedAvlIdChanged, avlId);
            };
            movingState = StateService.This.Find<BoolState>("eld.moving_state");
            ignitionState = StateService.This.Find<BoolState>("ignition");
            emsConnectivityState = StateService.This.Find<BoolState>("ems.connectivity");
            violationState = StateService.This.Find<IntState>("eld.risk_violation.state");
            isBigDayState = StateService.This.Find<BoolState>("eld.risk_violation.isbigday");
            // Keeps the connect and disconnect times current for the engine data checks.
            emsConnectivityState.StateChanged += EmsConnectivityChanged;
            StateService.This.Find<BoolState>("eld.auto.driving.status.enabled").SetValue(true, false);

            // The translator is registered under its interface, so other components can reach the
            // engine data without going through this service.
            emsTranslator = new ELDEMSTranslatorService();
            ServiceContainer.AddService<IHosEmsTranlatorService>(emsTranslator);
            // The inactivity timer and the motion controller both take this service, so they must
            // be built after its database and states exist.
            driverInactivityTimer = new ELDDriverInactivityTimer(this);
            motionController = new ELDMotionController(this);

            // A user with empty ID, PIN and name stands for the unidentified driver. newRecord
            // falls back to it when a driver ID is unknown.
            UnauthorizedDriver = new ELDDriverUser("", "", "");
            var lastUnassigned = db.driverLogsTable.GetLastKnownUnauthorizedLogItem(CurrentVehicleID).FirstOrDefault();
            // The unidentified driver's status resumes from the vehicle's last unassigned record
            // and otherwise starts as unassigned on duty.
            UnauthorizedDriver.Status = lastUnassigned != null ? lastUnassigned.OriginalStatus : StatusCode.UnauthorizedOnDuty;


            // Stop removes the handler from the same set of keys.
            foreach (var key in HosMessageKeys())
                SmdpDispatcher.This.Add(key, OnHosMessage);
        }

        /// <summary>
        /// The pre-parser routes an "HS" message by its kind, for example "HS.4".
        /// </summary>
        static IEnumerable<string> HosMessageKeys()
        {
            // Adds the numeric value of every response code as a kind. A driver info answer with
            // code 1, for example, arrives under the kind "1".
            var kinds = new[] { ELDSmdpMessage.LocationResponse, ELDSmdpMessage.EventRecord, ELDSmdpMessage.Configuration, ELDSmdpMessage.TransferLogs,
                ELDSmdpMessage.PinReset, ELDSmdpMessage.VehicleInformation, ELDSmdpMessage.LogRequestComplete, ELDSmdpMessage.UnassignedActivity }
                .Concat(Enum.GetValues(typeof(HOSResponseCode)).Cast<int>().Select(code => code.ToString()));
            // Distinct drops a response code whose number equals a named kind, so no key gets the
            // handler twice.
            return kinds.Distinct().Select(kind => ELDSmdpMessage.MessageType + "." + kind);
        }

        #region IService

        public string Name { get { return TAG; } }

        public int Order { get { return 0; } }

        public void Start()
        {
            // Restored once the plugins hold the service, as restoring raises their popups.
            restoreDrivers();
            // Rebuilds the malfunction and diagnostic indicators before any new record is made, so
            // record flags are right from the start.
            restoreDiagnostics();
            IScheduleTaskService scheduler;
            if (ServiceContainer.TryGetService(out scheduler))
            {
                // Without a scheduler service, neither the periodic evaluation nor the compliance
                // checks run.
                scheduler.AddTask("eld.driver.evaluate", EvaluatePeriodSeconds, t => { EvaluateDriverTime(); checkCompliance(); });
            }
            // Evaluates once at once, rather than waiting for the first scheduled pass a minute
            // later.
            EvaluateDriverTime();
        }

        public void Stop()
        {
            IScheduleTaskService scheduler;
            if (ServiceContainer.TryGetService(out scheduler))
            {
                scheduler.RemoveTask("eld.driver.evaluate");
            }
            foreach (var key in HosMessageKeys())
                SmdpDispatcher.This[key].Handler -= OnHosMessage;
            driverInactivityTimer.StopInactivityTimer();
            // Saves each logged-in driver, so restoreDrivers finds the same drivers at the next
            // start.
            SaveAllLoggedInDriverStates();
        }

        #endregion

        #region State and settings

        public IPopupService PopupService { get; private set; }

        public DriverState DriverState { get; private set; }

        public EldDB db { get; set; }

        public ELDConfigurationMessage eldConfiguration { get; private set; }

        public List<ELDDiagnosticEvent> CurrentELDDiagnosticEvents { get; set; }

        public ELDDriverInactivityTimer driverInactivityTimer { get; private set; }

        public ELDDriverUser UnauthorizedDriver { get; set; }

        public IniSector MainSettings { get { return settings.MainSector; } }

        public IniSector EmsSettings { get { return settings["EMS"]; } }

        public bool IsEldEnabled { get { return eldConfiguration.EldEnabled; } }

        /// <summary>
        /// True only when the active driver exists and the server has confirmed its PIN.
        /// </summary>
        public bool IsDriver
        {
            get
            {
                var driver = GetDriver();
                return driver != null && driver.IsAuthenticated;
            }
        }

        public bool AtLeastOneDriverRemains { get { return LoggedInDriverCount > 0; } }

        /// <summary>
        /// True for any active driver, including one whose login still waits for confirmation.
        /// </summary>
        public bool AppLoginState { get { return GetDriver() != null; } }

        public int LoggedInDriverCount
        {
            get { lock (loggedInDrivers) return loggedInDrivers.Count; }
        }

        public bool Ignition { get { return ignitionState.Value; } }

        public bool IsInMotion { get { return movingState.Value; } }

        public bool EMSConnectionState { get { return emsConnectivityState.Value; } }

        public DateTime LastEmsConnectedTime { get; set; }

        public DateTime LastEmsDisconnectedTime { get; set; }

        public bool DoingLogin { get; set; }

        public bool DriverStatePowerStateCycle { get; set; }

        public string LastAttemptedDriverId { get; private set; }

        public bool DisableHomeInMotion { get { return eldConfiguration.DisableHomeInMotion; } }

        public int AtHomeRadius { get { return eldConfiguration.AtHomeRadius; } }

        public int MinimumSpeedThresholdKMpH { get { return eldConfiguration.MinimumSpeedThresholdKMpH; } }

        public bool IsTransferLogsEnabled { get { return eldConfiguration.TransferLogsEnabled; } }

        public bool IsSignLogsPromptOnLogOutEnabed { get { return eldConfiguration.SignLogsPromptOnLogOutEnabled; } }

        public bool IsSignLogsPromptOnLogInEnabed { get { return eldConfiguration.SignLogsPromptOnLogInEnabled; } }

        public bool IsEnableDvirTripInspectionAtLogInOut { get { return eldConfiguration.DvirTripInspectionAtLogInOutEnabled; } }

        public bool IsAutoOffDutyEnabled { get { return eldConfiguration.AutoOffDutyEnabled; } }

        public bool IsUDTBookendingEnabled { get { return eldConfiguration.UDTBookendingEnabled; } }

        public bool IsAutoOnDutyEnabled { get { return eldConfiguration.AutoOnDutyEnabled; } }

        public bool IsSyncDutyTimeCountersEnabled { get { return eldConfiguration.SyncDutyTimeCountersEnabled; } }

        public bool IsLogEditsEnabled { get { return eldConfiguration.LogEditsEnabled; } }

        public bool IsUDTUnassignEnabled { get { return eldConfiguration.UDTUnassignEnabled; } }

        public bool IsDriveTimeShorteningEnabled { get { return eldConfiguration.DriveTimeShorteningEnabled; } }

        public bool IsFailedToLoginEventEnabled { get { return eldConfiguration.FailedToLoginEventEnabled; } }

        public bool IsUDTAnnotationEnabled { get { return eldConfiguration.UDTAnnotationEnabled; } }

        public bool IsExemptDriver
        {
            get
            {
                var driver = GetDriver();
                return driver != null && driver.IsExemptDriver;
            }
        }

        public bool IsNonCDLExemptDriver
        {
            get
            {
                var driver = GetDriver();
                return driver != null && driver.IsDriverNonCDLExempt;
            }
        }

        public bool IsAsphaltExemptDriver
        {
            get
            {
                var driver = GetDriver();
                return driver != null && driver.IsDriverAsphaltExempt;
            }
        }

        /// <summary>
        /// The vehicle is loaded lazily from its table. While the table has none, every read tries
        /// again. Setting null clears the cache without saving, so the next read reloads from the
        /// table.
        /// </summary>
        public ELDVehicleInfo CurrentVehicle
        {
            get
            {
                if (currentVehicle == null)
                    currentVehicle = db.vehicleInfoTable.GetVehicle();
                return currentVehicle;
            }
            set
            {
                currentVehicle = value;
                // Only a non-null vehicle is saved, so setting null never erases the stored
                // vehicle.
                if (value != null)
                    db.vehicleInfoTable.Save(value);
            }
        }

        string CurrentVehicleID
        {
            get { return CurrentVehicle != null ? CurrentVehicle.VehicleID : null; }
        }

        /// <summary>
        /// Distance driven since the GPS last had a fix, in metres, from the engine odometer.
        /// </summary>
        public double MetersSinceValidCoords
        {
            // Returns metres driven with no GPS fix, worked out from the engine odometer. The
            // baseline moves only when this property is read.
            get
            {
                IGpsProvider gps;
                if (!ServiceContainer.TryGetService(out gps))
                    return 0;
                // Kilometres times ten, rounded, gives tenths of a kilometre; 1234.56 km becomes
                // 12346.
                var odometer = (decimal)Math.Round(emsTranslator.OdometerInKilometer * 10);
                // While there is a fix, or before any baseline exists, the baseline moves to the
                // current odometer and the distance is 0.
                if (gps.GpsFix != 0 || lastValidCoordsOdometer < 0)
                {
                    lastValidCoordsOdometer = odometer;
                    return 0;
                }
                // A tenth of a kilometre is 100 m: baseline 12340 and now 12347 gives 700. Max
                // keeps the result at 0 or above if the odometer drops.
                return (double)Math.Max(0, (odometer - lastValidCoordsOdometer) * 100);
            }
        }

        public int UnauthorisedLogsCount
        {
            get
            {
                DateTime fromDate, toDate;
                // Uses the active driver's log period; with no active driver, the default of 7
                // days in the device zone applies.
                GetLogDatesFromLogLengthLocalUTC(out fromDate, out toDate);
                return db.driverLogsTable.GetUnauthorizedDriverLogsCount(fromDate, toDate, CurrentVehicleID);
            }
        }

        public int UnauthorisedLogsCountSinceLastLogOff
        {
            get
            {
                // With no logout ever stored, the count starts from tick 0, so every unidentified
                // record of the vehicle is counted.
                var lastLogOff = new DateTime(MainSettings.GetLong(LastLogOffKey, 0), DateTimeKind.Utc);
                return db.driverLogsTable.GetUnauthorizedDriverLogsCount(lastLogOff, Clock.UtcNow, CurrentVehicleID);
            }
        }

        void EmsConnectivityChanged(bool connected)
        {
            if (connected)
                LastEmsConnectedTime = Clock.UtcNow;
            else
                LastEmsDisconnectedTime = Clock.UtcNow;
        }

        #endregion

        #region Drivers

        /// <summary>
        /// The active driver's ID; setting it makes that logged-in driver active, and null or an
        /// unknown ID leaves no active driver.
        /// </summary>
        public string DriverID
        {
            get
            {
                var driver = DriverState.Value;
                return driver != null ? driver.DriverID : null;
            }
            set
            {
                // Only a logged-in driver can become active; an unknown ID clears the active
                // driver in the same way null does.
                DriverState.Value = string.IsNullOrEmpty(value) ? null : findLoggedInDriver(value);
                // Reads the getter back, so an unknown ID is stored as an empty string.
                MainSettings.SetValue(ActiveDriverKey, DriverID ?? "");
            }
        }

        public ELDDriverUser GetDriver()
        {
            return DriverState.Value;
        }

        /// <summary>
        /// A logged-in driver, or else the stored one; null for an unknown driver.
        /// </summary>
        public ELDDriverUser GetDriver(string driverId)
        {
            if (string.IsNullOrEmpty(driverId))
                return null;
            // The logged-in instance wins, so callers change the live driver object rather than a
            // copy read from the table.
            var driver = findLoggedInDriver(driverId);
            if (driver == null)
            {
                // A driver who isn't logged in is read from the table on each call and isn't added
                // to the logged-in list, so changes to it last only if saved.
                driver = db.userInfoTable.GetDriverUser(driverId).FirstOrDefault();
                if (driver != null)
                    attachDriverInfo(driver);
            }
            return driver;
        }

        ELDDriverUser findLoggedInDriver(string driverId)
        {
            lock (loggedInDrivers)
                return loggedInDrivers.FirstOrDefault(d => d.DriverID == driverId);
        }

        public List<ELDDriverUser> GetAllLoggedInDriverUsers()
        {
            lock (loggedInDrivers)
                return loggedInDrivers.ToList();
        }

        public List<ELDDriverUser> GetAllDriverUsers()
        {
            // Stored users are swapped for their in-memory instances when logged in, so the list
            // shows live statuses.
            return db.userInfoTable.GetAllDriverUsers().Select(d => findLoggedInDriver(d.DriverID) ?? d).ToList();
        }

        /// <summary>
        /// The logged-in ELD drivers other than the active one.
        /// </summary>
        public List<ELDDriverUser> GetAllCoDriverUsers()
        {
            return GetAllCoDriverUsersWithNonEld().Where(d => d.IsELDDriver).ToList();
        }

        public List<ELDDriverUser> GetAllCoDriverUsersWithNonEld()
        {
            var activeId = DriverID;
            // Drivers whose login is still unconfirmed are included too.
            return GetAllLoggedInDriverUsers().Where(d => d.DriverID != activeId).ToList();
        }

        /// <summary>
        /// The active driver, or when there is none the logged-in driver most likely to be driving.
        /// </summary>
        public ELDDriverUser GetPossibleActiveDriver(bool eldDriversOnly = true)
        {
            // The fallback only picks a driver; it doesn't make that driver active.
            return GetDriver() ?? getLastActiveDriverUser(GetAllLoggedInDriverUsers().Where(d => !eldDriversOnly || d.IsELDDriver).ToList());
        }

        /// <summary>
        /// A driver in a driving status first, then the one active most recently.
        /// </summary>
        public ELDDriverUser getLastActiveDriverUser(List<ELDDriverUser> drivingUserList)
        {
            if (drivingUserList == null)
                return null;
            // True sorts before false, so a driver in a drivable status comes first, and among
            // equals the latest activity wins. A null or empty list gives null.
            return drivingUserList.OrderByDescending(d => d.Status.IsDrivableStatus()).ThenByDescending(d => d.LastActivity).FirstOrDefault();
        }

        public void SaveAllLoggedInDriverStates()
        {
            foreach (var driver in GetAllLoggedInDriverUsers())
                db.userInfoTable.Save(driver);
        }

        void attachDriverInfo(ELDDriverUser driver)
        {
            // When no settings row is stored, the driver keeps whatever info it already had.
            var info = db.driverInfoTable.GetDriverInfo(driver.DriverID);
            if (info != null)
                driver.DriverInfo = info;
        }

        void restoreDrivers()
        {
            // Adds each driver the table marks as logged in, with no duplicate check, so this
            // suits a single Start.
            foreach (var driver in db.userInfoTable.GetAllLoggedInDriverUsers())
            {
                attachDriverInfo(driver);
                lock (loggedInDrivers)
                    loggedInDrivers.Add(driver);
            }
            // A stored ID that isn't among the restored drivers leaves no active driver.
            DriverState.Value = findLoggedInDriver(MainSettings.GetValue(ActiveDriverKey, ""));
        }

        public TimeZoneInfo GetDriverTimezoneInfo(ELDDriverUser driver)
        {
            // A driver without settings, or a null driver, uses the device zone.
            return GetTimezoneInfo(driver != null && driver.DriverInfo != null ? driver.DriverInfo.TimeZone : null);
        }

        /// <summary>
        /// The zone with the given id, or the device zone for an empty id or one the system
        /// doesn't know.
        /// </summary>
        public static TimeZoneInfo GetTimezoneInfo(string timeZoneId)
        {
            if (!string.IsNullOrEmpty(timeZoneId))
            {
                try
                {
                    // FindSystemTimeZoneById throws for an ID the system doesn't know; the catch
                    // below logs a warning and falls through to the device zone.
                    return TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                }
                catch (Exception e)
                {
                    Logger.Warn(TAG, "Unknown time zone " + timeZoneId, e.Message);
                }
            }
            return TimeZoneInfo.Local;
        }

        public TimeZoneInfo GetDriverTimezoneInfo(string driverId = "")
        {
            // An empty ID means the active driver; any other ID goes through GetDriver, which also
            // finds drivers who aren't logged in.
            return GetDriverTimezoneInfo(string.IsNullOrEmpty(driverId) ? GetDriver() : GetDriver(driverId));
        }

        public DateTime GetDriverLocalMidnightUTC(ELDDriverUser driver)
        {
            return Clock.UtcNow.GetLocalMidnightUTC(GetDriverTimezoneInfo(driver));
        }

        public DateTime GetDriverLocalMidnightUTC(string driverId = "")
        {
            return Clock.UtcNow.GetLocalMidnightUTC(GetDriverTimezoneInfo(driverId));
        }

        /// <summary>
        /// The driver's log period: from the local midnight LogLength days back up to the next
        /// local midnight.
        /// </summary>
        public void GetLogDatesFromLogLengthLocalUTC(out DateTime fromDate, out DateTime toDate, string driverid = "")
        {
            // An empty ID means the active driver, and with none the defaults below apply.
            var driver = string.IsNullOrEmpty(driverid) ? GetDriver() : GetDriver(driverid);
            var tz = GetDriverTimezoneInfo(driver);
            var midnight = Clock.UtcNow.GetLocalMidnightUTC(tz);
            // A log length of 0 or less, or no settings, falls back to 7 days.
            var logLength = driver != null && driver.DriverInfo != null && driver.DriverInfo.LogLength > 0 ? driver.DriverInfo.LogLength : 7;
            // With a length of 7 the period runs from the midnight 7 days back to the coming
            // midnight: 8 local days including today.
            fromDate = midnight.AddDaysToUTCTime(tz, -logLength);
            toDate = midnight.AddDaysToUTCTime(tz, 1);
        }

        #endregion

        #region Login and logout

        /// <summary>
        /// Logs the driver in and records the login. A driver whose stored PIN matches is logged in
        /// at once; a new driver, a new PIN (given with the old one, or after a PIN reset) waits
        /// for the server to confirm it with the driver's settings. A wrong PIN is refused and
        /// recorded as a failed login.
        /// </summary>
        public ProcessLoginResult ProcessLogin(string username, string password, StatusCode initialStatusCode = StatusCode.UnauthorizedDriving, bool assignNewStatus = false, bool changePrimaryDriver = false, string oldPassword = null)
        {
            // Set before any check, so SendFailedToLoginEvent reports this attempt even when it is
            // refused here.
            LastAttemptedDriverId = username;
            var result = ProcessLoginResult.Success;
            var driver = GetDriver(username);
            // A pending PIN reset lets any PIN through to the server's confirmation.
            var pinReset = MainSettings.GetBool(PinResetKey + username, false);

            if (driver == null)
            {
                // An unknown driver is added with the given PIN but stays unconfirmed until the
                // server answers.
                driver = new ELDDriverUser(username, password);
                result = ProcessLoginResult.NewUser;
            }
            else if (driver.Password != password || pinReset || !string.IsNullOrEmpty(driver.UnauthenticatedPassword))
            {
                // Refused only when the PIN differs, no reset is pending and the old PIN given
                // isn't the stored one. For example, stored 1234 with entry 5678 is refused unless
                // oldPassword is 1234.
                if (driver.Password != password && !pinReset && oldPassword != driver.Password)
                {
                    logFailedLogin(username);
                    return ProcessLoginResult.PINMismatch;
                }
                // A matching PIN also lands here when a reset or an earlier unconfirmed PIN is
                // pending; the entered PIN then waits for confirmation.
                driver.UnauthenticatedPassword = password;
                result = ProcessLoginResult.NewUser;
            }

            driver.LastActivity = Clock.UtcNow;
            // Only a direct match marks the driver authenticated. A new or changed PIN joins the
            // list unconfirmed until ProcessDriverInfoMessage confirms it.
            if (result == ProcessLoginResult.Success)
                driver.IsLoggedInAndAuthenticated = true;
            if (driver.DriverInfo == null)
                attachDriverInfo(driver);
            // GetDriver returns the live instance for a driver already logged in, so a repeated
            // login doesn't add the driver twice.
            lock (loggedInDrivers)
            {
                if (!loggedInDrivers.Contains(driver))
                    loggedInDrivers.Add(driver);
            }

            // The login record is the one record that carries the PIN, since logDriverStatus drops
            // it for every other status.
            logDriverStatus(driver.DriverID, password, StatusCode.LogIn, "", false, null, LogonType.Logon);
            // The initial status is recorded after the login, so its record follows the login
            // record in sequence.
            if (assignNewStatus)
                UpdateDutyStatus(driver.DriverID, password, initialStatusCode, "");

            // The first driver to log in becomes active even without changePrimaryDriver.
            if (changePrimaryDriver || GetDriver() == null)
                DriverID = driver.DriverID;

            db.userInfoTable.Save(driver);
            // The null argument raises the active-driver popup with no value.
            popup(ELDPopupEvents.ActiveDriverUpdate, (BoolState)null);
            popup(ELDPopupEvents.LoginState, new BoolState(AppLoginState));
            return result;
        }

        /// <summary>
        /// Records the logout (or cancels a login the server never confirmed) and ends the
        /// driver's session; another logged-in driver becomes active when this one was.
        /// </summary>
        public void ProcessLogout(string username, string password, bool auto = false, bool sendLogoffMessage = true)
        {
            // A driver who isn't logged in is ignored, and no logout record is made.
            var driver = findLoggedInDriver(username);
            if (driver == null)
                return;

            // A confirmed driver gets a logout record, automatic or manual by the flag; with
            // sendLogoffMessage false it is stored but not sent.
            if (driver.IsAuthenticated)
            {
                logDriverStatus(driver.DriverID, "", StatusCode.LogOut, "", auto, null, auto ? LogonType.AutoLogoff : LogonType.ManualLogoff, sendLogoffMessage);
            }
            else
            {
                // A login the server never confirmed is withdrawn with a cancel record. It takes a
                // sequence number of its own and is stored even when not sent.
                var cancel = new ELDLoginCancelMessage(driver.DriverID) { VehicleID = CurrentVehicleID ?? "", ELDSequenceNumber = nextSequence().ToString() };
                db.driverLogsTable.Save(new ELDDriverLogItem(cancel), false);
                if (sendLogoffMessage)
                    cancel.Send();
            }

            // The driver is saved as logged out so restoreDrivers won't bring it back.
            driver.IsLoggedInAndAuthenticated = false;
            if (driver.BreakTimer != null)
                driver.BreakTimer.Stop30minuteTimer();
            lock (loggedInDrivers)
                loggedInDrivers.Remove(driver);
            db.userInfoTable.Save(driver);
            // Marks when the last logout happened, which UnauthorisedLogsCountSinceLastLogOff
            // counts from.
            MainSettings.SetLong(LastLogOffKey, Clock.UtcNow.Ticks);

            // Only when the leaving driver was active does another take over; the earlier removal
            // from the list keeps that driver out of the choice.
            if (DriverID == driver.DriverID)
            {
                // A driver in a drivable status is chosen first, then the most recently active;
                // with no one left there is no active driver.
                var next = getLastActiveDriverUser(GetAllLoggedInDriverUsers());
                DriverID = next != null ? next.DriverID : null;
            }
            popup(ELDPopupEvents.ActiveDriverUpdate, (BoolState)null);
            popup(ELDPopupEvents.LoginState, new BoolState(AppLoginState));
        }

        /// <summary>
        /// Records a login attempt of the last driver tried that did not succeed, when the setting
        /// asks for it.
        /// </summary>
        public void SendFailedToLoginEvent()
        {
            logFailedLogin(LastAttemptedDriverId);
        }

        void logFailedLogin(string driverId)
        {
            // With the setting off, a failed login leaves no record.
            if (!IsFailedToLoginEventEnabled)
                return;
            // Each failed attempt takes a sequence number for its record, flagged as automatic.
            var record = newRecord(StatusCode.LogIn, driverId, "", "", true, null);
            record.resetType = ((int)LogonType.FailedLogon).ToString();
            // The record is marked as a rejected change, so it stays inactive in the driver's log.
            record.EventRecordStatus = ((int)EventRecordStatus.InactiveChangeRejected).ToString();
            db.driverLogsTable.Save(new ELDDriverLogItem(record), false);
            record.Send();
        }

        void ProcessDriverInfoMessage(ELDDriverInfoMessage message)
        {
            var driver = GetDriver(message.DriverID);
            // Success with driver settings confirms or updates the driver. Any other answer
            // affects only a logged-in driver.
            if (message.responseCode == HOSResponseCode.Success && message.DriverInfo != null && !string.IsNullOrEmpty(message.DriverInfo.DriverID))
            {
                var info = message.DriverInfo;
                // The settings are stored even for a driver this unit doesn't know, so a later
                // login of that driver finds them.
                db.driverInfoTable.Save(info);
                if (driver != null)
                {
                    // Copying into the existing object keeps any object already holding that info
                    // up to date.
                    if (driver.DriverInfo != null)
                        driver.DriverInfo.copy(info);
                    else
                        driver.DriverInfo = info;
                    // The server returns the driver's PIN; a match with either the pending or the
                    // stored PIN confirms the login.
                    if (info.Password == driver.UnauthenticatedPassword || info.Password == driver.Password)
                    {
                        // When the match is the stored PIN, the pending one is dropped: stored
                        // 1234, pending 5678 and server 1234 keeps 1234.
                        if (info.Password != driver.UnauthenticatedPassword)
                            driver.UnauthenticatedPassword = "";
                        driver.ConfirmPasswordAuthenticated();
                        // The reset flag clears once a PIN is confirmed, so the next login checks
                        // PINs locally again.
                        MainSettings.SetBool(PinResetKey + driver.DriverID, false);
                        // A driver who logged out while waiting isn't marked logged in by a late
                        // answer.
                        if (findLoggedInDriver(driver.DriverID) != null)
                            driver.IsLoggedInAndAuthenticated = true;
                    }
                    var name = string.Format("{0} {1}", info.Firstname, info.Lastname).Trim();
                    if (name.Length > 0)
                        driver.Realname = name;
                    // A last status the enum doesn't define is ignored, so the driver keeps its
                    // current status.
                    if (Enum.IsDefined(typeof(StatusCode), info.LastStatus))
                    {
                        driver.Status = info.LastStatus;
                        driver.StatusTime = info.LastStatusTime;
                    }
                    db.userInfoTable.Save(driver);
                    // Re-evaluates with the new settings, without forcing a recalculation.
                    evaluateDriverTime(driver, false);
                }
                // The popup gets the live driver's info when there is one, else the received info.
                popup(ELDPopupEvents.DriverInfoUpdate, driver != null ? driver.DriverInfo : info);
                // The first confirmation after a login fetches the driver's log.
                if (driver != null && driver.IsLoggedInAndAuthenticated && driver.LastLogDownloadStartUTC < driver.LastLoginUTC)
                    RequestEldDriverLog(driver.DriverID, false);
            }
            else if (driver != null && findLoggedInDriver(driver.DriverID) != null)
            {
                // A forced logoff is recorded as automatic. It returns before the login-update
                // popup, so only the forced-logoff popup is raised.
                if (message.responseCode == HOSResponseCode.ForceLogoff)
                {
                    ProcessLogout(driver.DriverID, "", true);
                    popup(ELDPopupEvents.ForceLogoff, driver.DriverID);
                    return;
                }
                else if (!driver.IsAuthenticated)
                {
                    // An unconfirmed login the server refused leaves the list without a logout
                    // record, and stops being active.
                    lock (loggedInDrivers)
                        loggedInDrivers.Remove(driver);
                    if (DriverID == driver.DriverID)
                        DriverID = null;
                }
            }
            popup(ELDPopupEvents.LoginUpdate, message);
        }

        void ProcessPinReset(ELDPinResetInfoMessage message)
        {
            // A successful reset sets the driver's flag, which ProcessLogin reads to accept a new
            // PIN.
            if (message.responseCode == ELDPinResetInfoMessage.ResetPinResponseCode.success && !string.IsNullOrEmpty(message.DriverId))
                MainSettings.SetBool(PinResetKey + message.DriverId, true);
            popup(ELDPopupEvents.PinResetResponse, message);
        }

        #endregion

        #region Duty status

        /// <summary>
        /// Records the driver's new duty status, or with no user name the unidentified driver's,
        /// at the snapshot's time and place when one is given, else now.
        /// </summary>
        public void UpdateDutyStatus(string userName, string passWord, StatusCode statusCode, string note, bool isAutoStatus = false, IELDVehicleSnapshot snapshot = null)
        {
            // An empty user name records the unidentified driver's status directly, without
            // logDriverStatus.
            if (string.IsNullOrEmpty(userName))
            {
                var record = newRecord(statusCode, "", "", note, true, snapshot);
                var item = new ELDDriverLogsMessage(new ELDDriverLogItem(record));
                // Add returns false for a record already stored, so a repeat is neither sent nor
                // announced, though the status below still changes.
                if (db.driverLogsTable.Add(item))
                {
                    record.Send();
                    popup(ELDPopupEvents.UnidentifiedRecords, (BoolState)null);
                }
                UnauthorizedDriver.Status = statusCode;
                UnauthorizedDriver.StatusTime = item.StatusTime;
                return;
            }

            // GetDriver also finds a driver who isn't logged in, so a status can be recorded for
            // one.
            var driver = GetDriver(userName);
            if (driver == null)
            {
                Logger.Warn(TAG, "UpdateDutyStatus: unknown driver " + userName);
                return;
            }
            // newRecord reads the driver's status before this line changes it, so the record's
            // current status is the previous status.
            var logItem = logDriverStatus(driver.DriverID, "", statusCode, note, isAutoStatus, snapshot, null);
            driver.Status = statusCode;
            // The status time comes from the record, which is the snapshot's time when a snapshot
            // was given.
            driver.StatusTime = logItem.StatusTime;
            driver.LastActivity = Clock.UtcNow;
            db.userInfoTable.Save(driver);
            // True forces the hours engine to recalculate, since the log has just changed.
            evaluateDriverTime(driver, true);
            popup(ELDPopupEvents.DriverInfoUpdate, driver.DriverInfo);
        }

        /// <summary>
        /// Records the status for the driver as if chosen by the driver.
        /// </summary>
        public void AssignDutyStatus(string driverId, StatusCode statusCode)
        {
            var driver = GetDriver(driverId);
            // The stored PIN is passed, but UpdateDutyStatus doesn't use it.
            if (driver != null)
                UpdateDutyStatus(driver.DriverID, driver.Password, statusCode, "");
        }

        public bool IsAnnotationRequired(StatusCode dutyStatusCode)
        {
            switch (dutyStatusCode)
            {
                case StatusCode.PersonalUseOn:
                case StatusCode.YardMoveOn:
                case StatusCode.AdverseConditions:
                case StatusCode.ExemptDriving:
                    return true;
                case StatusCode.UnauthorizedDriving:
                case StatusCode.UnauthorizedOnDuty:
                    // Unidentified statuses need a note only when the server configuration asks
                    // for one.
                    return IsUDTAnnotationEnabled;
            }
            return false;
        }

        /// <summary>
        /// Evaluates every logged-in driver's hours.
        /// </summary>
        public void EvaluateDriverTime()
        {
            // Works on a copy of the list, so logins or logouts during the pass don't disturb it.
            foreach (var driver in GetAllLoggedInDriverUsers())
                evaluateDriverTime(driver, false);
        }

        public void EvaluateDriverTime(string driverId)
        {
            evaluateDriverTime(GetDriver(driverId), false);
        }

        /// <summary>
        /// Runs the hours engine over the driver's log and updates the driver's violation state,
        /// then tells whether it changed and whether a status change asked for it.
        /// </summary>
        void evaluateDriverTime(ELDDriverUser driver, bool onStatusChange)
        {
            // The hours summary lives in the driver settings, so a driver without them is skipped
            // without a popup.
            if (driver == null || driver.DriverInfo == null)
                return;
            try
            {
                var before = driver.ViolationStatus;
                var summary = driver.DriverInfo.LogSummary;
                if (onStatusChange)
                    summary.RequiresRecalculate = true;
                // Updates the driver's violation status and writes the shared violation and
                // big-day states.
                driver.CheckDutyStatus(violationState, isBigDayState);

                if (driver.DriverInfo.EldExemptDriverEnable)
                {
                    var exceeded = summary.IsExemptTimeExceded;
                    // The flag holds whether the time was within the exemption last time. The
                    // popup fires once when the time first goes over, then stays quiet until it is
                    // back within.
                    if (exceeded && summary.WasTimeExemptLastIChecked)
                        popup(ELDPopupEvents.TimeExemptionExceeded, driver);
                    summary.WasTimeExemptLastIChecked = !exceeded;
                }
                // The tuple carries the driver ID, whether the violation status changed, and
                // whether a status change asked for the evaluation.
                popup(ELDPopupEvents.DriverCalcComplete, Tuple.Create(driver.DriverID, before != driver.ViolationStatus, onStatusChange));
            }
            catch (Exception e)
            {
                // An error is logged and swallowed, so EvaluateDriverTime goes on with the next
                // driver.
                Logger.Error(TAG, e);
            }
        }

        #endregion

        #region Log records

        /// <summary>
        /// A record of the current vehicle, position, engine data and ELD state, or of the
        /// snapshot's when one is given.
        /// </summary>
        ELDDriverDutyMessage newRecord(StatusCode statusCode, string driverId, string password, string note, bool isAutoStatus, IELDVehicleSnapshot snapshot)
        {
            var record = new ELDDriverDutyMessage(statusCode, driverId, password);
            // An empty or unknown driver ID falls back to the unidentified driver.
            var driver = GetDriver(driverId) ?? UnauthorizedDriver;
            // The co-driver is the first other logged-in driver; for an unidentified record, any
            // logged-in driver qualifies.
            var coDriver = GetAllLoggedInDriverUsers().FirstOrDefault(d => d.DriverID != driverId);
            var vehicle = CurrentVehicle;

            record.CoDriver = coDriver != null ? coDriver.DriverID : "";
            record.ActiveDriverId = DriverID ?? "";
            record.EventRecordOrigin = ((int)(isAutoStatus ? EventRecordOrigin.AutoByELD : EventRecordOrigin.ManualByDriver)).ToString();
            if (vehicle != null)
            {
                record.VehicleID = vehicle.VehicleID ?? "";
                record.Trailer1ID = vehicle.Trailer1Id ?? "";
                record.Trailer2ID = vehicle.Trailer2Id ?? "";
                record.ManifestID = vehicle.Manifest ?? "";
                record.Commodity = vehicle.Commodity ?? "";
                record.Shipper = vehicle.Shipper ?? "";
            }
            // Callers set the driver's new status only after this, so the field carries the status
            // in effect before the change.
            record.CurrentStatus = ((int)(driver != null ? driver.Status : StatusCode.OffDuty)).ToString();
            // Metres become kilometres, rounded: 700 m gives 0.7, which rounds to 1.
            record.DistanceSinceLastValidCoordinates = Math.Round(MetersSinceValidCoords / 1000).ToString(CultureInfo.InvariantCulture);
            record.DiagnosticFlag = activeDataDiagnostics.Count > 0 ? "1" : "0";
            record.MalfunctionFlag = activeMalfunctions.Count > 0 ? "1" : "0";
            record.Note = note ?? "";
            // Each record takes the next number as it is built, even if it is never stored.
            record.ELDSequenceNumber = nextSequence().ToString();

            var location = db.currentLocationTable.GetCurrentLocation();
            // Only a manual location is copied; other records are left without a location, which
            // ProcessLocationResponse can fill later.
            if (location != null && location.LocationType == "M")
            {
                record.Location = location.Location;
                record.LocationType = location.LocationType;
            }

            if (snapshot != null)
            {
                record.SetStatusTime(snapshot.Time);
                // Five decimals, invariant culture, so the decimal point survives any device
                // culture.
                record.Latitude = snapshot.Latitude.ToString("F5", CultureInfo.InvariantCulture);
                record.Longitude = snapshot.Longitude.ToString("F5", CultureInfo.InvariantCulture);
                record.Satellites_HDOP = snapshot.Satelites_HDOP;
                // Hectometres times 100 gives metres, so 12345 becomes 1234500; engine hours times
                // 3600 gives seconds, so 1.5 becomes 5400.
                record.OdometerInMeters = (snapshot.Odometer_Hectometers * 100).ToString(CultureInfo.InvariantCulture);
                record.EngineSeconds = Math.Round(snapshot.EngineHours * 3600).ToString(CultureInfo.InvariantCulture);
            }
            // Every record raises a positioning check with the current fix and the engine odometer
            // in metres.
            popup(ELDPopupEvents.PositionCompliance, new PositioningComplianceObject { IsValidPosition = ServiceContainer.TryGetService(out IGpsProvider gps) && gps.GpsFix != 0,
                OdometerMeters = emsTranslator.OdometerInKilometer * 1000, SmdpMessage = record });
            return record;
        }

        /// <summary>
        /// Stores and sends a driver's record; the PIN goes out only with a login.
        /// </summary>
        ELDDriverLogItem logDriverStatus(string driverId, string password, StatusCode statusCode, string note, bool isAutoStatus, IELDVehicleSnapshot snapshot, LogonType? logonType, bool send = true)
        {
            // The PIN goes only into a login record; every other status gets an empty one.
            var record = newRecord(statusCode, driverId, statusCode == StatusCode.LogIn ? password : "", note, isAutoStatus, snapshot);
            if (logonType.HasValue)
                record.resetType = ((int)logonType.Value).ToString();
            var item = new ELDDriverLogsMessage(new ELDDriverLogItem(record));
            // The record is sent whether or not Add reports it as new.
            db.driverLogsTable.Add(item);
            if (send)
                record.Send();
            return item;
        }

        int nextSequence()
        {
            // The lock covers this process only; the table holds the value between restarts.
            lock (sequenceLock)
            {
                var sequence = db.eldSequenceTable.ReadSequence(0);
                // The count wraps after 0xFFFF: 65535 is followed by 0, and 41 by 42.
                var next = sequence >= 0xFFFF ? 0 : sequence + 1;
                db.eldSequenceTable.WriteSequence(next);
                return next;
            }
        }

        public ELDDriverLogItem GetDriverLogItemByID(Int32 Id)
        {
            return db.driverLogsTable.GetDriverLogItemByID(Id);
        }

        /// <summary>
        /// Stores a driver's edit of a log item (an added, edited or removed record), keeping the
        /// item's former values in the edit history, and sends it. False when nothing changed.
        /// </summary>
        public bool SendDriverLogEdit(ELDDriverLogItem LogItem)
        {
            // ID 0 marks an item that was never stored, which is handled as an addition.
            var stored = LogItem.ID != 0 ? db.driverLogsTable.GetDriverLogItemByID(LogItem.ID) : null;
            var edit = new ELDDriverLogsMessage(LogItem)
            {
                EditDate = Clock.UtcNow,
                EditorName = string.IsNullOrEmpty(LogItem.EditorName) ? LogItem.DriverID : LogItem.EditorName
            };
            bool changed;

            // An item with no stored row is treated as an addition even when its edit type says
            // otherwise.
            if (stored == null || LogItem.EditType == DriverLogEditType.ADD)
            {
                edit.ID = 0;
                edit.ELDSequence = nextSequence();
                edit.EditType = DriverLogEditType.ADD;
                edit.EventState = EventRecordStatus.Active;
                // A minimum original time marks a record with no earlier version;
                // AssignLogsToDriver tests the same value.
                edit.OriginalStatusTime = DateTime.MinValue;
                changed = db.driverLogsTable.Add(edit);
                // The edit screen saves the item again: with the stored row's ID and values that save updates it.
                LogItem.ID = edit.ID;
                LogItem.EditDate = edit.EditDate;
                LogItem.OriginalStatus = edit.OriginalStatus;
                LogItem.OriginalStatusTime = edit.OriginalStatusTime;
                LogItem.ELDSequence = edit.ELDSequence;
            }
            else if (LogItem.EditType == DriverLogEditType.DELETE)
            {
                // The item as it was is written to the history before being made inactive, so the
                // removed values stay readable.
                db.driverLogsEditHistoryTable.Save(stored, edit.EditorName);
                // The record is found by driver, original time and original status, the identity
                // that edits keep.
                changed = db.driverLogsTable.SetLogItemChangedInactive(stored.DriverID, stored.OriginalStatusTime, stored.OriginalStatus);
                edit.EventState = EventRecordStatus.InactiveChanged;
            }
            else
            {
                // Any edit type other than add or delete counts as an edit. It keeps the stored
                // record's original status and time, so the table and the server update that same
                // record.
                edit.EditType = DriverLogEditType.EDIT;
                edit.OriginalStatus = stored.OriginalStatus;
                edit.OriginalStatusTime = stored.OriginalStatusTime;
                db.driverLogsEditHistoryTable.Save(stored, edit.EditorName);
                changed = db.driverLogsTable.Edit(edit);
            }

            // An unchanged table means nothing is sent. A driver who isn't logged in is found as
            // null and skipped by the evaluation.
            if (changed)
            {
                edit.Send();
                evaluateDriverTime(findLoggedInDriver(edit.DriverID), true);
            }
            return changed;
        }

        /// <summary>
        /// Accepts an edit or addition the office suggested: the record it replaces becomes
        /// inactive and the suggestion becomes the active record.
        /// </summary>
        public bool ProcessSuggestedEditItem(ELDDriverLogItem logItem)
        {
            // The driver's answer is in the item's state: Active accepts, InactiveChanged rejects.
            if (logItem.EventOrigin != EventRecordOrigin.ManualByOtherUser || (logItem.EditType != DriverLogEditType.EDIT && logItem.EditType != DriverLogEditType.ADD))
                return false;

            // Accepting an edit makes the record it replaces inactive, found by its original time
            // and status.
            var accept = logItem.EventState == EventRecordStatus.Active;
            if (accept && logItem.EditType == DriverLogEditType.EDIT)
                db.driverLogsTable.SetLogItemChangedInactive(logItem.DriverID, logItem.OriginalStatusTime, logItem.OriginalStatus);

            // Accepted, the suggestion becomes a plain active record; rejected, it keeps its edit
            // type and is marked inactive.
            var answer = new ELDDriverLogsMessage(logItem)
            {
                EventState = accept ? EventRecordStatus.Active : EventRecordStatus.InactiveChanged,
                EditType = accept ? DriverLogEditType.NONE : logItem.EditType,
                EditDate = Clock.UtcNow,
                EditorName = logItem.DriverID
            };
            // Returns true even if the save changed nothing, since the answer is always sent.
            db.driverLogsTable.Save(answer, false);
            answer.Send();
            evaluateDriverTime(findLoggedInDriver(logItem.DriverID), true);
            return true;
        }

        public int GetSuggestedEditCount(string driverId, DateTime fromDate, DateTime toDate)
        {
            return db.driverLogsTable.GetSuggestedEditDriverLogsCount(driverId, fromDate, toDate);
        }

        public bool AddLogItemComment(ELDDriverLogNote eldDriverLogNote)
        {
            var item = eldDriverLogNote.LogItem;
            // The note is sent only when the stored item could be updated.
            if (!db.driverLogsTable.UpdateLogItemComment(item.ID, eldDriverLogNote.Note))
                return false;
            new ELDDriverLogsMessage(item) { Note = eldDriverLogNote.Note, EditorName = eldDriverLogNote.DriverID }.Send();
            return true;
        }

        public void SetManualLocation(bool useManualLocation, string city, string state)
        {
            // The text is "city,state", such as "Springfield,IL". Turning it off stores an empty
            // location, so newRecord stops copying it and server locations are stored again.
            db.currentLocationTable.Save(new ELDDriverLogLocation
            {
                Location = useManualLocation ? string.Format("{0},{1}", city, state) : "",
                LocationType = useManualLocation ? "M" : "",
                StatusTime = Clock.UtcNow
            });
        }

        public bool UpdateDriverLogItemLocation(ELDDriverLogLocation driverLogLocation)
        {
            // An unknown ID changes nothing and returns false.
            var item = db.driverLogsTable.GetDriverLogItemByID(driverLogLocation.DriverLogID);
            if (item == null)
                return false;
            item.Location = driverLogLocation.Location;
            item.LocationType = driverLogLocation.LocationType;
            db.driverLogsTable.Save(item, false);
            new ELDSmdpMessage(item).Send();
            return true;
        }

        /// <summary>
        /// Certifies (or withdraws the certification of) the driver's log of the day starting at
        /// signedDate, with a signature record at the end of that day.
        /// </summary>
        public void DriverSignLog(string driverId, DateTime signedDate, bool isSigned)
        {
            var driver = GetDriver(driverId);
            if (driver == null)
                return;
            var tz = GetDriverTimezoneInfo(driver);
            // The day is taken in the driver's zone, so a driver in another zone signs a different
            // span of UTC.
            var dayStart = signedDate.GetLocalMidnightUTC(tz);
            var dayEnd = dayStart.AddDaysToUTCTime(tz, 1);

            // An existing signature for the day is reused, so signing twice updates one record
            // rather than adding one.
            var signature = db.driverLogsTable.GetDriverLogsSignaturesStatusTimeRange(driverId, dayStart, dayEnd).FirstOrDefault();
            if (signature == null)
            {
                var record = newRecord(StatusCode.Signature, driverId, "", "", false, null);
                // A new signature record is timed at the end of the day it certifies, the next
                // local midnight.
                record.SetStatusTime(dayEnd);
                signature = new ELDDriverLogItem(record) { StatusTime = dayEnd, OriginalStatusTime = dayEnd };
            }
            // Withdrawing stores the same record with the flag false and a new signing time.
            signature.IsSigned = isSigned;
            signature.SignedTimeUTC = Clock.UtcNow;
            db.driverLogsTable.Save(signature, false);
            new ELDSmdpMessage(signature).Send();

            if (driver.DriverInfo != null)
                driver.DriverInfo.LogSummary.SetSigned();
        }

        /// <summary>
        /// Asks the server for the driver's log of the log period. A download already running is
        /// not asked again unless forced.
        /// </summary>
        public void RequestEldDriverLog(string driverId, bool forceDownload)
        {
            var driver = GetDriver(driverId);
            if (driver == null)
                return;
            // A download counts as running when it started after the last completion and after the
            // last login; a new login always allows a fresh request.
            var downloading = driver.LastLogDownloadStartUTC > driver.LastLogDownloadCompleteUTC && driver.LastLogDownloadStartUTC > driver.LastLoginUTC;
            // The driver's own force setting also allows asking again while a download runs.
            if (downloading && !forceDownload && !driver.AllowForceDownloadLogs)
                return;

            DateTime fromDate, toDate;
            GetLogDatesFromLogLengthLocalUTC(out fromDate, out toDate, driverId);
            // Sends the log request kind, the driver and the period's bounds in the record time
            // format.
            SmdpBroker.ToServer(ELDSmdpMessage.MessageType).Format("{0},{1},{2},{3}", ELDSmdpMessage.LogRequest, MessageHelper.Escape(driverId),
                fromDate.ToString(RecordTimeFormat, CultureInfo.InvariantCulture), toDate.ToString(RecordTimeFormat, CultureInfo.InvariantCulture)).Send();
            // Marks the start so that both this guard and ProcessDriverInfoMessage know a download
            // was asked for.
            driver.LastLogDownloadStartUTC = Clock.UtcNow;
            db.userInfoTable.Save(driver);
            popup(ELDPopupEvents.DriverLogsDownloading, driverId);
        }

        void ProcessLogRequestComplete(SmdpMessage smdp)
        {
            // Field 5 holds the driver and field 6 the result; a missing driver field gives an
            // empty ID, and the message is ignored.
            var driverId = smdp.Contains(5) ? smdp[5] : "";
            var driver = GetDriver(driverId);
            if (driver == null)
                return;
            driver.LastLogDownloadCompleteUTC = Clock.UtcNow;
            db.userInfoTable.Save(driver);
            // Any non-zero result counts as failure. The completion time is stored first, so a new
            // request is allowed afterward.
            if (smdp.GetInt(6, 0) != 0)
            {
                popup(ELDPopupEvents.DriverLogsDownloadFail, driverId);
                return;
            }
            evaluateDriverTime(driver, true);
            // The status from the downloaded log replaces the driver's, unless it is the enum's
            // default value.
            if (driver.DriverInfo != null && driver.DriverInfo.LogSummary.LastCalculatedDutyStatus != default(StatusCode))
            {
                driver.Status = driver.DriverInfo.LogSummary.LastCalculatedDutyStatus;
                db.userInfoTable.Save(driver);
            }
            popup(ELDPopupEvents.DriverLogsDownloaded, driverId);
        }

        /// <summary>
        /// A record from the server: a downloaded log record, an unassigned record, a suggested
        /// edit, or an edit or removal made in the office.
        /// </summary>
        void ProcessDriverLogsMessage(ELDDriverLogsMessage record)
        {
            bool changed;
            // Removals and office edits change existing rows; new records and suggested edits,
            // which wait for the driver's answer, are added.
            if (record.EditType == DriverLogEditType.DELETE)
                changed = db.driverLogsTable.Delete(record);
            else if (record.EditType == DriverLogEditType.EDIT && !record.IsSuggestedEditItem)
                changed = db.driverLogsTable.Edit(record);
            else
                changed = db.driverLogsTable.Add(record);

            // Nothing happens for a record already stored, so repeated deliveries raise no popups.
            if (!changed)
                return;
            if (string.IsNullOrEmpty(record.DriverID))
                popup(ELDPopupEvents.UnauthorizedLogsReceived, (BoolState)null);
            else
            {
                var driver = findLoggedInDriver(record.DriverID);
                // A driver's record only marks the summary for recalculation; the next scheduled
                // pass does the work.
                if (driver != null && driver.DriverInfo != null)
                    driver.DriverInfo.LogSummary.RequiresRecalculate = true;
            }
        }

        void ProcessLocationResponse(ELDLocationResponseMessage response)
        {
            var current = db.currentLocationTable.GetCurrentLocation();
            // A manual location isn't overwritten by the server's.
            if (current == null || current.LocationType != "M")
                db.currentLocationTable.Save(new ELDDriverLogLocation { Location = response.Location, LocationType = "", StatusTime = Clock.UtcNow });

            // Fills log items of the last day, up to a minute ahead, that the table returns as
            // having no location for these coordinates.
            foreach (var item in db.driverLogsTable.GetDriverLogsWithNoLocation(Clock.UtcNow.AddDays(-1), Clock.UtcNow.AddMinutes(1), response.Latitude, response.Longitude))
                db.driverLogsTable.UpdateLogItemLocation(item.ID, response.Location);
        }

        #endregion

        #region Unassigned driving

        /// <summary>
        /// Records a duty status of the unidentified driver (no driver information) and sends it;
        /// a record already stored is not stored or sent again.
        /// </summary>
        public ELDDriverLogItem SendUnassignedDutyStatus(StatusCode statusCode, DateTime statusTimeUTC, string location, string latitude, string longitude, double odoHectometers, double engineHours)
        {
            var record = newRecord(statusCode, "", "", "", true, null);
            record.SetStatusTime(statusTimeUTC);
            record.Location = location ?? "";
            record.Latitude = latitude;
            record.Longitude = longitude;
            // Hectometres times 100 gives metres and hours times 3600 gives seconds, both rounded
            // to whole numbers.
            record.OdometerInMeters = Math.Round(odoHectometers * 100).ToString(CultureInfo.InvariantCulture);
            record.EngineSeconds = Math.Round(engineHours * 3600).ToString(CultureInfo.InvariantCulture);

            var item = new ELDDriverLogsMessage(new ELDDriverLogItem(record));
            // A record already stored isn't sent again, yet the item is still returned and becomes
            // the unidentified driver's status.
            if (db.driverLogsTable.Add(item))
            {
                record.Send();
                popup(ELDPopupEvents.UnidentifiedRecords, (BoolState)null);
            }
            UnauthorizedDriver.Status = statusCode;
            UnauthorizedDriver.StatusTime = item.StatusTime;
            return item;
        }

        public List<ELDDriverLogItem> GetUnauthorizedDriverLogs(DateTime fromDate, DateTime toDate)
        {
            return db.driverLogsTable.GetAllLogsByUnauthorizedDriver(fromDate, toDate, CurrentVehicleID);
        }

        /// <summary>
        /// The driver takes over unidentified records: each becomes the driver's, assumed from the
        /// unidentified driver, and is sent.
        /// </summary>
        public void AssignLogsToDriver(List<ELDDriverLogItem> logs, string driverId)
        {
            foreach (var log in logs)
            {
                // Each record becomes the driver's, marked as taken over from the unidentified
                // driver.
                var assigned = new ELDDriverLogsMessage(log)
                {
                    DriverID = driverId,
                    EventOrigin = EventRecordOrigin.AssumeFromUnidentified,
                    EventState = EventRecordStatus.Active,
                    EditType = DriverLogEditType.EDIT,
                    EditDate = Clock.UtcNow,
                    EditorName = driverId
                };
                // A record without an original time gets its present status and time as identity,
                // so Edit can find the row.
                if (assigned.OriginalStatusTime == DateTime.MinValue)
                {
                    assigned.OriginalStatus = log.Status;
                    assigned.OriginalStatusTime = log.StatusTime;
                }
                // The history row is written before the edit and stays even if the edit changes
                // nothing.
                db.driverLogsEditHistoryTable.Save(log, driverId);
                if (db.driverLogsTable.Edit(assigned))
                    assigned.Send();
            }
            // One evaluation covers all the assigned records.
            evaluateDriverTime(findLoggedInDriver(driverId), true);
        }

        public List<ELDDriverTrip> GetDriverTripsForLast24Hours()
        {
            // Trip records that touch the last 24 hours of the current vehicle are paired into
            // trips.
            return ELDDriverTrip.FromLogItems(db.driverLogsTable.GetTripRecordsByVehicleIntersectingTimeFrame(CurrentVehicleID, Clock.UtcNow.AddHours(-24), Clock.UtcNow));
        }

        public void SetNewUnassignedPrecedingUseAction(Action<ELDDriverLogItem, ELDDriverLogItem> action)
        {
            motionController.OnNewUnassignedPrecedingUseLogged = action;
        }

        /// <summary>
        /// Asks the server for the vehicle's movement while no driver was logged in.
        /// </summary>
        public void RequestUnauthorisedActivity()
        {
            // Sends the unassigned-activity kind with the current vehicle's ID.
            SmdpBroker.ToServer(ELDSmdpMessage.MessageType).Format("{0},{1}", ELDSmdpMessage.UnassignedActivity, MessageHelper.Escape(CurrentVehicleID)).Send();
        }

        /// <summary>
        /// "HS,12," then the trip's start and end, each as time ("HHmmss ddMMyy"), latitude,
        /// longitude, odometer (hectometres), engine hours and place; an empty time leaves that
        /// side unknown.
        /// </summary>
        void ProcessUnassignedActivity(SmdpMessage smdp)
        {
            // Each side takes six fields (time, latitude, longitude, odometer, engine hours,
            // place), so the end block starts six fields after the start.
            var trip = new ELDUnassignedTrip(motionEvent(smdp, ELDSmdpMessage.FirstField, EventItemType.MotionStart),
                                             motionEvent(smdp, ELDSmdpMessage.FirstField + 6, EventItemType.MotionEnd));
            // A trip with neither end known carries nothing to log.
            if (trip.IsOpenStarted && trip.IsOpenEnded)
                return;
            // The popup is raised only when the motion controller logs the trip.
            if (motionController.LogNewUnassignedUseTrip(trip))
                popup(ELDPopupEvents.UnauthorizedLogsReceived, (BoolState)null);
        }

        EventLogItem motionEvent(SmdpMessage smdp, int index, EventItemType type)
        {
            // A missing or empty time field leaves that side of the trip open.
            if (!smdp.Contains(index) || smdp[index].Length == 0)
                return null;
            return new EventLogItem
            {
                VehicleID = CurrentVehicleID,
                EventTimeUTC = MessageHelper.GetUtc(Clock.UtcNow, smdp[index]),
                EventType = type,
                EventSource = EventItemSource.Server,
                Latitude = (decimal)smdp.GetDouble(index + 1, 0),
                Longitude = (decimal)smdp.GetDouble(index + 2, 0),
                Odometer_HectoMeters = smdp.GetDouble(index + 3, 0),
                EngineHours = smdp.GetDouble(index + 4, 0),
                CityState = smdp.Contains(index + 5) ? smdp[index + 5] : ""
            };
        }

        #endregion

        #region Vehicle

        public void SendVehicleInformationMessage()
        {
            SendVehicleInformationMessage(CurrentVehicle);
        }

        public void SendVehicleInformationMessage(ELDVehicleInfo vehicleInfo)
        {
            if (vehicleInfo == null)
                return;
            // Sets and stores the vehicle before sending, so new records use it at once.
            CurrentVehicle = vehicleInfo;
            var fields = new[]
            {
                vehicleInfo.VehicleID, vehicleInfo.CarrierName, vehicleInfo.CarrierAddress, vehicleInfo.Trailer1Id, vehicleInfo.Trailer2Id,
                vehicleInfo.Manifest, vehicleInfo.Commodity, vehicleInfo.Shipper, vehicleInfo.AVL_ID, vehicleInfo.ELDIdentifierId,
                vehicleInfo.DOTNumber, vehicleInfo.SpecialInstructions
            };
            // Each field is escaped and joined by commas after the kind, in the order
            // ProcessVehicleInformation reads them.
            SmdpBroker.ToServer(ELDSmdpMessage.MessageType).Format(ELDSmdpMessage.VehicleInformation + "," + string.Join(",", fields.Select(MessageHelper.Escape))).Send();
        }

        /// <summary>
        /// "HS,9," then the fields SendVehicleInformationMessage writes.
        /// </summary>
        void ProcessVehicleInformation(SmdpMessage smdp)
        {
            // A missing field reads as an empty string.
            Func<int, string> field = i => smdp.Contains(ELDSmdpMessage.FirstField + i) ? smdp[ELDSmdpMessage.FirstField + i] : "";
            // A message without a vehicle ID is ignored.
            if (field(0).Length == 0)
                return;
            // Replaces the whole vehicle and saves it through the CurrentVehicle setter, so fields
            // the server left empty are stored empty.
            CurrentVehicle = new ELDVehicleInfo(field(0))
            {
                CarrierName = field(1),
                CarrierAddress = field(2),
                Trailer1Id = field(3),
                Trailer2Id = field(4),
                Manifest = field(5),
                Commodity = field(6),
                Shipper = field(7),
                AVL_ID = field(8),
                ELDIdentifierId = field(9),
                DOTNumber = field(10),
                SpecialInstructions = field(11)
            };
            if (PopupService != null)
                PopupService.Popup(ELDPopupEvents.VehicleInfoReceived);
        }

        /// <summary>
        /// Tells the server that the last driving record moved from one driver to the other.
        /// </summary>
        public void SendDriveTimeReassignmentMessage(string fromDriverId, string toDriverId, ELDDriverLogItem logItem)
        {
            // The reassignment is only sent; the local table isn't changed here.
            new ELDDriverLogsMessage(logItem)
            {
                DriverID = toDriverId,
                CoDriverID = fromDriverId,
                EditType = DriverLogEditType.EDIT,
                EditDate = Clock.UtcNow,
                EditorName = fromDriverId
            }.Send();
        }

        #endregion

        #region DOT transfer

        /// <summary>
        /// Stores a pending transfer of the driver's logs to an inspector and asks the server for
        /// it: "HS,6,driver,requestTime,method,comment,eldId,latitude,longitude".
        /// </summary>
        public DOTTransferLogsData RequestEldLogTransfer(string driverId, string comment, string eldId, DOTTransferLogsDeliveryMethod method)
        {
            var now = Clock.UtcNow;
            var snapshot = ELDVehicleSnapshot.GetVehicleSnapshot();
            var request = new DOTTransferLogsData
            {
                driverID = driverId,
                RequestTime = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc),
                Method = method,
                Comment = comment,
                ELDID = eldId,
                Latitude = snapshot.Latitude,
                Longitude = snapshot.Longitude
            };
            // Stored before sending, so a response can't arrive before its request exists.
            db.transferLogsTable.Save(request);
            SmdpBroker.ToServer(ELDSmdpMessage.MessageType).Format("{0},{1},{2},{3},{4},{5},{6},{7}", ELDSmdpMessage.TransferLogs,
                MessageHelper.Escape(driverId), request.RequestTime.ToString(RecordTimeFormat, CultureInfo.InvariantCulture), (int)method,
                MessageHelper.Escape(comment), MessageHelper.Escape(eldId),
                request.Latitude.ToString("F5", CultureInfo.InvariantCulture), request.Longitude.ToString("F5", CultureInfo.InvariantCulture)).Send();
            return request;
        }

        void ProcessTransferLogsResponse(ELDTransferLogsInfoMessage response)
        {
            // The response is matched by driver and request time; with no match, only the popup is
            // raised.
            var request = db.transferLogsTable.GetDOTTransferLogsData(response.DriverId, response.RequestTime);
            if (request != null)
            {
                request.Status = response.responseCode;
                request.Description = response.Description;
                request.CompletedTime = Clock.UtcNow;
                db.transferLogsTable.Save(request);
            }
            popup(ELDPopupEvents.TransferLogsResponse, response);
        }

        #endregion

        #region Malfunctions and diagnostics

        /// <summary>
        /// Records a malfunction or data diagnostic event (logged or cleared) for the active
        /// driver, sets the indicators that later records carry, and sends it:
        /// "HS,7,driver,code,eventCode,time,odometer,engineHours,sequence".
        /// </summary>
        public ELDDiagnosticItem LogDiagnosticMalfunction(string diagCode, ELDDiagnosticEventCode eventCode, bool saveToDB)
        {
            var snapshot = ELDVehicleSnapshot.GetVehicleSnapshot();
            var item = new ELDDiagnosticItem
            {
                DriverID = DriverID ?? "",
                Status = StatusCode.MalfunctionDiagnostic,
                StatusTime = Clock.UtcNow,
                Odometer = snapshot.Odometer_Hectometers,
                EngineHours = snapshot.EngineHours,
                CMVOrderNumber = CurrentVehicleID,
                EventType = 7,
                EventCode = eventCode,
                ELDSequence = nextSequence(),
                MalfunctionDiagnosticCode = diagCode
            };
            // The indicators change even when the event isn't saved, so later records carry the
            // flags anyway.
            setDiagnosticIndicator(diagCode, eventCode);
            if (saveToDB)
                db.malfunctionDiagnosticTable.Save(item);

            // Odometer in hectometres and engine hours go out as decimals in invariant culture,
            // with the sequence number last.
            SmdpBroker.ToServer(ELDSmdpMessage.MessageType).Format("{0},{1},{2},{3},{4},{5},{6},{7}", ELDSmdpMessage.MalfunctionDiagnostic,
                MessageHelper.Escape(item.DriverID), MessageHelper.Escape(diagCode), (int)eventCode,
                item.StatusTime.ToString(RecordTimeFormat, CultureInfo.InvariantCulture),
                item.Odometer.ToString(CultureInfo.InvariantCulture), item.EngineHours.ToString(CultureInfo.InvariantCulture), item.ELDSequence).Send();
            return item;
        }

        public List<ELDDiagnosticItem> GetAllMalfunctionDiagnosticEvents(DateTime fromDate, DateTime toDate)
        {
            return db.malfunctionDiagnosticTable.GetAllMalfunctionDiagnoticEvents(fromDate, toDate);
        }

        void setDiagnosticIndicator(string diagCode, ELDDiagnosticEventCode eventCode)
        {
            lock (activeMalfunctions)
            {
                // Being sets, logging a code twice keeps one entry, clearing an unknown code
                // changes nothing, and any other event code is ignored.
                switch (eventCode)
                {
                    case ELDDiagnosticEventCode.MALFUNCTION_LOGGED:
                        activeMalfunctions.Add(diagCode);
                        break;
                    case ELDDiagnosticEventCode.MALFUNCTION_CLEARED:
                        activeMalfunctions.Remove(diagCode);
                        break;
                    case ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED:
                        activeDataDiagnostics.Add(diagCode);
                        break;
                    case ELDDiagnosticEventCode.DIAGNOSTIC_CLEARED:
                        activeDataDiagnostics.Remove(diagCode);
                        break;
                }
            }
        }

        /// <summary>
        /// The checks no message starts, run each minute while ELD is on: the engine power data,
        /// engine data sync while the ignition is on, engine hours against the last day's trips,
        /// and the clock against GPS time.
        /// </summary>
        void checkCompliance()
        {
            // Nothing is checked while ELD is turned off.
            if (!IsEldEnabled)
                return;
            emsTranslator.CheckPowerDiagnostic();
            // The engine sync check runs only with the ignition on.
            if (ignitionState.Value)
                popup(ELDPopupEvents.EngineSyncCompliance, (BoolState)null);
            popup(ELDPopupEvents.PowerComplianceMalfunction, (BoolState)null);
            NmeaGpsProvider gps;
            // The clock difference is reported in whole minutes: a difference of -2.6 minutes
            // gives 3.
            if (ServiceContainer.TryGetService(out gps) && gps.ClockDifference.HasValue)
                popup(ELDPopupEvents.TimingCompliance, new IntState((int)Math.Round(Math.Abs(gps.ClockDifference.Value.TotalMinutes))));
        }

        /// <summary>
        /// The stored events of the log period tell which codes are still in effect; those are
        /// listed again, under their code, so that their checks can clear them.
        /// </summary>
        void restoreDiagnostics()
        {
            // Events from 8 days back to a day ahead are read.
            var events = db.malfunctionDiagnosticTable.GetAllMalfunctionDiagnoticEvents(Clock.UtcNow.AddDays(-8), Clock.UtcNow.AddDays(1));
            // Replaying oldest first lets the latest event of each code decide; a code that was
            // logged then cleared ends up not in effect.
            foreach (var item in events.OrderBy(e => e.StatusTime))
                setDiagnosticIndicator(item.MalfunctionDiagnosticCode, item.EventCode);
            // Newest first, so each listed code gets the time it was most recently logged; the Any
            // check keeps one entry per code.
            foreach (var item in events.Where(e => e.EventCode == ELDDiagnosticEventCode.MALFUNCTION_LOGGED || e.EventCode == ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED).OrderByDescending(e => e.StatusTime))
            {
                var malfunction = item.EventCode == ELDDiagnosticEventCode.MALFUNCTION_LOGGED;
                if ((malfunction ? activeMalfunctions : activeDataDiagnostics).Contains(item.MalfunctionDiagnosticCode)
                    && !CurrentELDDiagnosticEvents.Any(e => e.MalfunctionDiagnosticCode == item.MalfunctionDiagnosticCode))
                    CurrentELDDiagnosticEvents.Add(new ELDDiagnosticEvent(item.MalfunctionDiagnosticCode, item.MalfunctionDiagnosticCode,
                        malfunction ? ELDDiagnosticEventType.MALFUNCTION : ELDDiagnosticEventType.DIAGNOSTIC, item.StatusTime));
            }
        }

        #endregion

        #region Server messages

        void OnHosMessage(string key, SmdpMessage smdp)
        {
            try
            {
                // Field 4 holds the message kind.
                switch (smdp[4])
                {
                    case ELDSmdpMessage.LocationResponse:
                        ProcessLocationResponse(new ELDLocationResponseMessage(smdp[4], smdp));
                        break;
                    case ELDSmdpMessage.EventRecord:
                        ProcessDriverLogsMessage(new ELDDriverLogsMessage(smdp));
                        break;
                    case ELDSmdpMessage.Configuration:
                        var wasEnabled = IsEldEnabled;
                        eldConfiguration.Parse(smdp);
                        // A popup is raised only when the enable setting changes.
                        if (wasEnabled != IsEldEnabled)
                            popup(ELDPopupEvents.LoginEnbled, IsEldEnabled);
                        break;
                    case ELDSmdpMessage.TransferLogs:
                        ProcessTransferLogsResponse(new ELDTransferLogsInfoMessage(smdp));
                        break;
                    case ELDSmdpMessage.PinReset:
                        ProcessPinReset(new ELDPinResetInfoMessage(smdp));
                        break;
                    case ELDSmdpMessage.VehicleInformation:
                        ProcessVehicleInformation(smdp);
                        break;
                    case ELDSmdpMessage.LogRequestComplete:
                        ProcessLogRequestComplete(smdp);
                        break;
                    case ELDSmdpMessage.UnassignedActivity:
                        ProcessUnassignedActivity(smdp);
                        break;
                    default:
                        int code;
                        // A number that is a defined response code is the answer to a login; any
                        // other kind is acknowledged as not supported.
                        if (int.TryParse(smdp[4], out code) && Enum.IsDefined(typeof(HOSResponseCode), code))
                            ProcessDriverInfoMessage(new ELDDriverInfoMessage(smdp));
                        else
                            smdp.Reason = SmdpMessage.AckReason.NotSupported;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any error is logged and reported in the acknowledgement, not rethrown to the
                // dispatcher.
                Logger.Error(TAG, e);
                smdp.Reason = SmdpMessage.AckReason.ProcessingFailed;
            }
        }

        void popup<T>(string name, T args)
        {
            // Without a popup service, the event is dropped.
            if (PopupService != null)
                PopupService.Popup(name, args);
        }

        #endregion
    }
}
