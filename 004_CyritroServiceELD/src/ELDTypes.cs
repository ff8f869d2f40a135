using Cyritro.Service.ELD.Data;
using Cyritro.Service.ELD.ELDDriver;
using System;
using System.Collections.Generic;

using Evteza;
using Evteza.IO;

namespace Cyritro.Service.ELD
{

    #region Interfaces

    public interface IELDService
    {
        /// <summary>
        /// Check for ELD mode or AOBRD mode. If the setting is in automatic mode,  
        /// it does a make a check on correct OS or device before running.
        /// </summary>
        bool IsEldEnabled { get; }

        EldDB db { get; set; }

        List<ELDDiagnosticEvent> CurrentELDDiagnosticEvents { get; set; }

        /// <summary>
        /// Determine if a Dirver has logged in
        /// </summary>
        bool IsDriver { get; }
        bool AtLeastOneDriverRemains { get; }
        bool Ignition { get; }
        bool DoingLogin { get; set; }

        /// <summary>
        /// Determine the currents ELD Vehicle Info
        /// </summary>
        ELDVehicleInfo CurrentVehicle { get; set; }

        int LoggedInDriverCount { get; }
        bool EMSConnectionState { get; }

        string LastAttemptedDriverId { get; }

        bool DisableHomeInMotion { get; }

        int AtHomeRadius { get; }

        /// <summary>
        /// Minimum speed for Driving Condition in KM/H
        /// </summary>
        int MinimumSpeedThresholdKMpH { get; }

        /// <summary>
        /// Setting to enable/disable transfer logs JBUS
        /// </summary>
        bool IsTransferLogsEnabled { get; }


        /// <summary>
        /// Retrieves the status of the Log out driver user command.
        /// </summary>
        /// <param name="username">User to authenticate</param>
        /// <param name="password">Password to use</param>
        void ProcessLogout(string username, string password, bool auto = false, bool sendLogoffMessage = true);

        DateTime LastEmsConnectedTime { get; set; }
        DateTime LastEmsDisconnectedTime { get; set; }


        /// <summary>
        /// Retrieves the status of the Login driver user command.
        /// </summary>
        /// <param name="username">User to authenticate</param>
        /// <param name="password">Password to use</param>
        ProcessLoginResult ProcessLogin(string username, string password, StatusCode initialStatusCode = StatusCode.UnauthorizedDriving, bool assignNewStatus = false, bool changePrimaryDriver = false, string oldPassword = null);

        ELDDriverUser UnauthorizedDriver { get; set; }

        ELDConfigurationMessage eldConfiguration { get; }

        bool AppLoginState { get; }

        int UnauthorisedLogsCount { get; }
        int UnauthorisedLogsCountSinceLastLogOff { get; }

        bool IsInMotion { get; }

        bool IsSignLogsPromptOnLogOutEnabed { get; }

        bool IsSignLogsPromptOnLogInEnabed { get; }

        /// <summary>
        /// Is DVIR the correct vehicle inspection method for ELD App
        /// This routine is used to determine if DVIR App or is to be aceesed from within the ELD app   
        /// </summary>
        bool IsEnableDvirTripInspectionAtLogInOut { get; }

        /// <summary>
        /// Allows use of Auto OFF Duty (FMCSA) and Ram OSD extension of time waiting off duty
        /// </summary>
        bool IsAutoOffDutyEnabled { get; }


        /// <summary>
        /// Enables/Disables UDT auto logging
        /// </summary>
        bool IsUDTBookendingEnabled { get; }

        /// <summary>
        /// Determines if AutoOnDuty is enabled for UM/UD events
        /// </summary>
        bool IsAutoOnDutyEnabled { get; }

        /// <summary>
        /// Is the a setting enabled that syncs the duty time counters with the hours of service.
        /// </summary>
        bool IsSyncDutyTimeCountersEnabled { get; }

        /// <summary>
        /// Setting to determine whether driver is able to edit log items.
        /// </summary>
        bool IsLogEditsEnabled { get; }

        /// <summary>
        /// Setting to determine whether driver can unassign UDT (unidentified drive time) events.
        /// </summary>
        bool IsUDTUnassignEnabled { get; }

        bool IsDriveTimeShorteningEnabled { get; }

        /// <summary>
        /// Calcuates the Days count after the logs are about to expire.
        /// </summary>
        /// <param name="fromDate">Local Driver From Date for Drivers Timezone</param>
        /// <param name="toDate">Local Drier To Date for Drivers Timezone</param>
        /// <param name="driverid">Optional: Driver Logs to retrieve if left blank uses current driver</param>
        void GetLogDatesFromLogLengthLocalUTC(out DateTime fromDate, out DateTime toDate, string driverid = "");


        /// <summary>
        /// Event raised output state for PowerUnits and Enqeuing Failed to Login events.
        /// </summary>
        bool IsFailedToLoginEventEnabled { get; }


        /// <summary>
        /// Determines whether annotation in select code areas is required
        /// </summary>
        bool IsUDTAnnotationEnabled { get; }




        TimeZoneInfo GetDriverTimezoneInfo(ELDDriverUser driver);
        /// <summary>
        /// driverId defaults to ""; what an empty ID resolves to is up to the implementation.
        /// </summary>
        TimeZoneInfo GetDriverTimezoneInfo(string driverId = "");

        DateTime GetDriverLocalMidnightUTC(ELDDriverUser driver);
        DateTime GetDriverLocalMidnightUTC(string driverId = "");

        string DriverID { get; set; }

        ELDDriverUser GetDriver();
        ELDDriverUser GetDriver(string driverId);

        List<ELDDriverUser> GetAllLoggedInDriverUsers();
        List<ELDDriverUser> GetAllDriverUsers();
        List<ELDDriverUser> GetAllCoDriverUsers();

        bool DriverStatePowerStateCycle { get; set; }

        void SaveAllLoggedInDriverStates();

        List<ELDDriverLogItem> GetUnauthorizedDriverLogs(DateTime fromDate, DateTime toDate);

        void AssignLogsToDriver(List<ELDDriverLogItem> logs, string driverId);

        /// <summary>
        /// Send Vehicle Information Message to ELD
        /// </summary>
        /// <param name="vehicleInfo">Vehicle information</param>
        void SendVehicleInformationMessage(ELDVehicleInfo vehicleInfo);
        void SendVehicleInformationMessage();

        void EvaluateDriverTime();
        void EvaluateDriverTime(string driverId);

        bool ProcessSuggestedEditItem(ELDDriverLogItem logItem);

        ELDDriverInactivityTimer driverInactivityTimer { get; }

        int GetSuggestedEditCount(string driverId, DateTime fromDate, DateTime toDate);

        ELDDriverUser getLastActiveDriverUser(List<ELDDriverUser> drivingUserList);

        bool AddLogItemComment(ELDDriverLogNote eldDriverLogNote);

        ELDDriverLogItem GetDriverLogItemByID(Int32 Id);

        void SetManualLocation(bool useManualLocation, string city, string state);

        bool UpdateDriverLogItemLocation(ELDDriverLogLocation driverLogLocation);

        /// <summary>
        /// snapshot defaults to null, so implementations must handle a call with no vehicle
        /// snapshot.
        /// </summary>
        void UpdateDutyStatus(string userName, string passWord, StatusCode statusCode, string note, bool isAutoStatus = false, IELDVehicleSnapshot snapshot = null);

        bool IsAnnotationRequired(StatusCode dutyStatusCode);

        Double MetersSinceValidCoords { get; }

        bool IsExemptDriver { get; }
        /// <summary>
        /// Setting to determine whether the driver is an Agricultural exempt driver.
        /// </summary>
        bool IsNonCDLExemptDriver { get; }

        /// <summary>
        /// Use of the Unidentified Driver Distance Star time for a given distance from Electric Driver
        /// FMCSA logic: Asphalt Application
        /// </summary>
        bool IsAsphaltExemptDriver { get; }

        IniSector MainSettings { get; }

        IniSector EmsSettings { get; }

        //ELD Prep

        /// <summary>
        /// Send Unassigned Duty Status (no driver information)
        /// </summary>
        /// <param name="statusCode">Duty Status</param>
        /// <param name="statusTimeUTC">UTC Time</param>
        /// <param name="location">Free format location</param>
        /// <param name="latitude">Latitude</param>
        /// <param name="longitude">Longitude</param>
        /// <param name="odoHectometers">Odometer</param>
        /// <param name="engineHours">Engine Hours</param>
        ELDDriverLogItem SendUnassignedDutyStatus(StatusCode statusCode, DateTime statusTimeUTC, string location, string latitude, string longitude, double odoHectometers, double engineHours);

        /// <summary>
        /// Retrieve the stored trip sequences for from 24h up to now
        /// </summary>
        /// <returns></returns>
        List<ELDDriverTrip> GetDriverTripsForLast24Hours();

        /// <summary>
        /// Send edit.
        /// </summary>
        /// <returns><c>true</c>, if driver edit was sent, <c>false</c> otherwise.</returns>
        /// <param name="LogItem">Driver log edit.</param>
        bool SendDriverLogEdit(ELDDriverLogItem LogItem);

        /// <summary>
        /// Allows UDT to check on unassigned records for preceeding motion start
        /// </summary>
        /// <param name="action"></param>
        void SetNewUnassignedPrecedingUseAction(Action<ELDDriverLogItem, ELDDriverLogItem> action);


        /// <summary>
        /// Enqueues the failed to login event.
        /// </summary>
        void SendFailedToLoginEvent();
    }

    /// <summary>
    /// Numeric readings are decimal here, while IMotionEventItem holds odometer and engine hours as
    /// double; moving values between them needs an explicit conversion.
    /// </summary>
    public interface IELDVehicleSnapshot
    {
        string VehicleID { get; set; }
        DateTime Time { get; set; }
        decimal EngineHours { get; set; }
        /// <summary>
        /// Hectometers are 100 m each: 1234 hm is 123.4 km.
        /// </summary>
        decimal Odometer_Hectometers { get; set; }
        decimal Latitude { get; set; }
        decimal Longitude { get; set; }
        string Satelites_HDOP { get; set; }
        decimal Heading { get; set; }
        bool GPSValid { get; set; }
    }
    #endregion

    #region Enums

    /// <summary>
    /// UNKNOWN is 0, so it is the default value of an unset field of this type.
    /// </summary>
    public enum ELDDiagnosticState
    {
        UNKNOWN = 0,
        OK = 1,
        WARNING = 2,
        ERROR = 3
    }

    public enum ELDDiagnosticEventType
    {
        MALFUNCTION = 1,
        DIAGNOSTIC = 2,
    }

    /// <summary>
    /// Codes come in logged/cleared pairs; whether an event is a malfunction or a diagnostic is
    /// carried separately by ELDDiagnosticEventType.
    /// </summary>
    public enum ELDDiagnosticEventCode
    {
        MALFUNCTION_LOGGED = 1,
        MALFUNCTION_CLEARED = 2,
        DIAGNOSTIC_LOGGED = 3,
        DIAGNOSTIC_CLEARED = 4,
    }

    /// <summary>
    /// Values are explicit and non-contiguous; keep them as they are, because response codes are
    /// compared as raw integers.
    /// </summary>
    public enum HOSResponseCode
    {
        Success = 5,
        Failed = 237,
        FailedPinInUse = 23,
        ForceLogoff = 24,
    }

    /// <summary>
    /// Values are explicit and listed out of numeric order; keep each number tied to its name.
    /// </summary>
    public enum HOSDriverFailCode
    {
        LoginFail = 3,
        LogFail = 2,
        InformationFail = 1,
        AlreadyLoggedIn = 4,
    }

    /// <summary>
    /// UIForceLogOut is 0 and so is the default when no source is set.
    /// </summary>
    public enum ForcedLogoutTriggerSource
    {
        UIForceLogOut = 0,
        PeerLogout = 1,
    }
    #endregion

}
