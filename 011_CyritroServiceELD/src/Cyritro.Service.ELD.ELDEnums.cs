using System;
using System.Linq;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// ELD Driver option enumeration for QSE Exempt driver use.
    /// </summary>
    [Flags]
    public enum DriverOption1enum
    {
        /// <summary>
        /// No flags present
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Driver can use yard move
        /// </summary>
        YARD_MOVE = 1,

        /// <summary>
        /// Driver can use personal conveyance
        /// </summary>
        PERSONAL_CONVEYANCE = 2,

        /// <summary>
        /// Driver can use Driving Exempt status
        /// </summary>
        DRIVING_EXEMPT = 4,

        ExemptPersonalConveyance = 8,
        RestartUsePCFlag = 16,
        ForceDriverRero = 32,
        ForceDriverShift = 64,
        CdsOnExemptChange = 128
    }

    /// <summary>
    /// Logon/Logoff event types. In the pre-ELD v1 0 Logs, Log In and Log Out match the FMCSA definitions of these events. 
    /// In the ELD v1.01 specification these two event types are an indicator of an FMCSA logon/off event and extend
    /// the usage to include an FMCSA automatic log off action after 2 minutes of driving has been detected.
    /// </summary>
    public enum LogonType
    {
        /// <summary>
        /// Log in exception state *
        /// </summary>
        Logon,

        /// <summary>
        /// Log out exception state *
        /// </summary>
        ManualLogoff,


        /// <summary>
        /// Driver has managed to drive the vehicle while logged in. This indicates that the system must terminate the authorized driver’s
        /// login session and automatically log the driver off duty after a predetermined short period of time, 
        /// as set by the Administrator (not to exceed two (2) minutes). The driver log‐off must have a start time equal to the time of the
        /// last valid driving status. *
        /// </summary>
        AutoLogoff,

        /// <summary>
        /// Valid driver login with invalid pin. The driver must be able to re‐enter the correct password (PIN)
        /// by the next stop on the current run. The time stamp of this event must be the date and time
        /// (using the format specified for this server that corresponds to the format in Error! Reference source not
        /// found..CSA 2.8.1.3 status messages) that the login attempt occurred. *
        /// </summary>
        FailedLogon
    }

    /// <summary>
    /// SMDP procedure database return code used to indicate processing result
    /// </summary>
    public enum ProcessLoginResult
    {
        /// <summary>
        /// Database procedure update was successful
        /// </summary>
        Success,

        /// <summary>
        /// Database procedure has detected a new pin entry
        /// </summary>
        NewUser,

        /// <summary>
        /// Database procedure failed to process log in pin
        /// </summary>
        PINMismatch,
    }

    /// <summary>
    /// Numbered from 1, so default(EventRecordOrigin) is 0 and names no origin; check for it before
    /// use. Keep the explicit numbers if these values are stored or sent as integers.
    /// </summary>
    public enum EventRecordOrigin
    {
        AutoByELD = 1,
        ManualByDriver = 2,
        ManualByOtherUser = 3,
        AssumeFromUnidentified = 4,

        /// <summary>
        /// An automatically recorded driving time the driver has shortened.
        /// </summary>
        TimeShortened = 5
    }

    /// <summary>
    /// When an event record is recorded by the mobile unit, it should
    /// be transmitted to the office.  However, if transmission fails, the
    /// event record may remain there until it can be sent.  Or, the user
    /// may edit the event record and add a note before transmission.  The
    /// status bits indicate to the office how the record should be
    /// processed (or whether it should be processed at all).
    /// </summary>
    public enum EventRecordStatus
    {
        /// <summary>
        /// The record contains essentially all of the unedited
        /// contents that were automatically placed in it by the
        /// mobile unit when it was created.  The user may have added
        /// a note to the record, but this does not change the status.
        /// </summary>
        Active = 1,

        /// <summary>
        /// This Event is recorded and included in the Daily Log output. This indicates that the driver has accepted a change to the log state. This is
        /// currently not implemented and is considered legal behavior. Event Transition Strings are not implemented.
        /// </summary>
        InactiveChanged = 2,

        /// <summary>
        /// This Event is recorded and transmitted by the ELD but not acted upon.This indicates that driver has dismissed a change to the log state in
        /// favor of their own choice. The ELD v1.01 writes an Event Manual driver record indicating the users choice and proceeds. This transaction
        /// must occur within the 15 minute ELD timer and is considered legal behavior.This type of record causes the PC SMDP mileage processing to 
        /// bypass the Odometer difference calculation for LOGS.
        /// </summary>
        InactiveChangeRequest = 3,

        /// <summary>
        /// This Event is recorded but was rejected based on timer expiry or specific condition.
        /// </summary>
        InactiveChangeRejected = 4
    }

    /// <summary>
    /// Driver log edit type
    /// </summary>
    public enum DriverLogEditType
    {
        /// <summary>
        /// No change state
        /// </summary>
        NONE = 0,

        /// <summary>
        /// New event record is being added
        /// </summary>
        ADD = 1,

        /// <summary>
        /// Existing record is being edited
        /// </summary>
        EDIT = 2,

        /// <summary>
        /// Exiting record is being deleted
        /// </summary>
        DELETE = 3,

        SuggestedViolation = 4,
        Unassigned = 5
    }

    /// <summary>
    /// Driver states as defined by ELD 1.02
    /// </summary>
    public enum StatusCode
    {
        /// <summary>
        /// Values are explicit and not in declaration order: the intermediate log codes 1054 and
        /// 1055 come after 1083. A new member without an explicit value takes the previous value
        /// plus 1, which can collide with an existing code; after 1055 it would become 1056, the
        /// value of AcceptDecline. The leading underscore lets the name start with a digit.
        /// </summary>
        _30MinBreak = 1000,

        /// <summary>
        /// These four are the only values that GetSimplifiedDutyStatus and
        /// ToFourConsolidatedStatusCode return.
        /// </summary>
        OffDuty = 1001,
        OnDuty = 1002,
        Driving = 1003,
        SleeperBerth = 1004,

        /// <summary>
        /// Driver has logged in.  The time stamp of this event must be the date and time that the login attempt
        /// occurred.
        /// </summary>
        LogIn = 1005,

        /// <summary>
        /// There are three cases: *   A driver manually logs out.  The driver must input a valid driver and login ID along with an input pin to log out.  The time stamp
        /// of this event must be the date and time that the manual log‐out occurred. *    After two (2) minutes of driving with a driver logged out.  The time stamp of this event must be the date and time that
        /// the login attempt failed, even though no login was attempted. *   The vehicle experiences an engine power down or an unexpected loss of communications signal.  The time stamp of this event must be the
        /// date and time that the unexpected loss of power was detected.
        /// </summary>
        LogOut = 1006,

        /// <summary>
        /// Note has no ToFriendlyString case and shows as "UNKNOWN". Note, Signature and Summary
        /// are all outside IsDutyStatus.
        /// </summary>
        Note = 1007,
        Signature = 1008,
        Summary = 1009,

        /// <summary>
        /// Driver changed from Driving or On Duty state to VXX 'Adverse Conditions' state. For SMDP, this is 'Y'
        /// Implicit state: Driving
        /// </summary>
        AdverseConditions = 1019,

        /// <summary>
        /// Driver has modified log status or entered or edited a note. The time stamp of this event must be the
        /// current time on the mobile unit.
        /// </summary>
        Edit = 1020,

        /// <summary>
        /// Cancel  Individual cancellation.    (that is, the driver enters a note  specifically cancelling one event or record  indication,  such as “sorry, wrong button  was I pressed.”). 
        /// </summary>
        Cancel = 1024,

        /// <summary>
        /// Consolidated to OffDuty, yet IsDutyStatus and IsNonDrivingStatus both return true for
        /// it.
        /// </summary>
        OilFieldOffDuty = 1031,

        /// <summary>
        /// This event is equivalent to On Duty Not Driving. It indicates an unauthorized driving event. For
        /// SMDP, this is indicated with "@P" plate code
        /// Implicit state: Driving
        /// </summary>
        UnauthorizedOnDuty = 1035,

        /// <summary>
        /// This event is equivalent to On Duty Driving. It indicates an unauthorized driving event.  For SMDP,
        /// this is indicated with "@D" plate code.
        /// Implicit state: Driving
        /// </summary>
        UnauthorizedDriving = 1036,

        /// <summary>
        /// This event must include the input latitude and longitude as reported by the GPS and has the source
        /// type GPS.. CSA 3.4.1.1 generic vehicle operating changes *
        /// </summary>
        EmergencyOff = 1050,

        /// <summary>
        /// This event must include the input latitude and longitude as reported by the GPS and has the  source type GPS.  CSA 3.4.1.1 generic vehicle operating changes *
        /// </summary>
        EmergencyOn = 1051,

        /// <summary>
        /// Engine initialization. Time stamps for these events must indicate the date and time that the valid event occurred.
        /// CSA 3.4.1.1 generic vehicle operating changes
        /// </summary>
        EnginePowerStatus = 1052,

        /// <summary>
        /// An even that resulted from failing the engine ignition test. The mobile unit must log any malfunctions in the order they occur.  Time
        /// stamps for these events must indicate the date and time that the malfunction occurred. *(QDE_SMD_027_1.0.9) SMDP ‐ Added Timezone, Satellite,  and  HDOP senting requirements
        /// for logged messages to DBTrans.
        /// </summary>
        MalfunctionDiagnostic = 1053,

        /// <summary>
        /// The vehicle experiences an engine curfew event. 1067  Vehicle returns to normal state. This indicates that the vehicle has returned to normal from a power curfew event. *
        /// </summary>
        YardMoveOff = 1066,

        /// <summary>
        /// Drivable according to IsDrivableStatus, but consolidated to OnDuty and displayed as
        /// "Yard Move".
        /// </summary>
        YardMoveOn = 1067,

        /// <summary>
        /// The vehicle experiences an engine curfew event. 1083  Vehicle returns to normal state. This indicates that the vehicle has returned to normal from a power curfew event.
        /// </summary>
        PersonalUseOff = 1082,

        /// <summary>
        /// Drivable and a duty status, yet both consolidation methods give OffDuty. It displays as
        /// "Personal Conveyance".
        /// </summary>
        PersonalUseOn = 1083,

        /// <summary>
        /// Intermediate Log (IELD-finding)
        /// </summary>
        IntermediateLogConventional = 1054,

        /// <summary>
        /// Intermediate Log (IELD-finding)
        /// </summary>
        IntermediateLogReduced = 1055,

        /// <summary>
        /// No display label and no consolidation case, so it shows as "UNKNOWN" and consolidates to
        /// OffDuty.
        /// </summary>
        Location = 1064,

        /// <summary>
        /// Driving Time Exempt indicating that the driver does not need log / ELD for miles driven
        /// </summary>
        ExemptDriving = 1085,

        /// <summary>
        /// Driver accepted or declined unauthorized on/off driving, implicit state: On Duty
        /// </summary>
        AcceptDecline = 1056,

        /// <summary>
        /// Statuses the app's screens name that no SMDP code above stands for; they get their own
        /// values from 1100 so they never collide with a wire code.
        /// </summary>
        ACCOMPANIED_SLEEPER_BERTH_PALM = 1100, AUTO_DRIVING = 1101, ActiveDriver = 1102, AttendanceIndicatorSwitchOn = 1103,
        CHECKED_NOT_UPDATED = 1104, CO_DRIVER = 1105, CREW_DRIVING = 1106, CREW_OFF = 1107, CREW_ONDUTY = 1108,
        CREW_SLEEPER = 1109, CREW_WORK = 1110, CREW_WORKDRIVING = 1111, DIAG_DATA_RECORD = 1112, DIAG_ENGINE_SYNC = 1113,
        DIAG_POWER = 1114, DIAG_TIME_POS_COMPLIANCE = 1115, DRIVERAUTHORITY = 1116, DRIVER_STATUS_1 = 1117, DRIVING_DEFERRAL_DEFERRAL = 1118,
        DRIVING_DEVICE_FAULT = 1119, DRIVING_ELD = 1120, DRIVING_FMCSA_FLEX = 1121, DRIVING_IFTA = 1122, DRIVING_MANITOBA_COMPRESSED = 1123,
        DRIVING_MANUAL = 1124, DRIVING_MAXHOURS_EXCEPTION_EDIT = 1125, DRIVING_MINOR = 1126, DRIVING_MINOR_PC = 1127,
        DRIVING_MOBILE = 1128, DRIVING_MOBILE_PC = 1129, DRIVING_PALM = 1130, DRIVING_PAPER = 1131, DRIVING_PAPER_PC = 1132,
        DRIVING_TIME_SHORTENED = 1133, DRIVING_TODAY = 1134, DriverWaiting = 1135, DutyStatusExemptDrivingEnded = 1136,
        DutyStatusInactive = 1137, DutyStatusNone = 1138, DutyStatusOnDutyDriving = 1139, DutyStatusOnDutyDrivingForTrueUpVehiclePositioning = 1140,
        DutyStatusPersonalExempt = 1141, ErdNonDriving = 1142, Extra30MinuteBreakTime = 1143, ExtraShortOffDutyTime = 1144,
        FMCSAEXEMPTED = 1145, FMCSAEXEMPTEDX = 1146, FMCSA_EXEMPT_PERSONAL_USE_W_RESTART = 1147, FMCSA_RESTART_EDIT = 1148,
        IN_MOTION = 1149, MALF_AE = 1150, MALF_BLUETOOTH = 1151, MALF_ECM = 1152, MALF_ELD_EXT = 1153, MALF_ENGINE_SYNC = 1154,
        MALF_NO_ECM = 1155, MALF_POWER = 1156, MALF_SENSOR = 1157, MiscClockNonDriving = 1158, NOT_CHECKED = 1159,
        NOT_DEFINED = 1160, NOT_DRIVING_TODAY = 1161, ONDUTY_NOTDRIVING = 1162, ON_DUTY_DRIVING_DEFERRAL = 1163,
        ON_DUTY_NOT_DRIVING_DEFERRAL_DEFERRAL = 1164, ON_DUTY_NOT_DRIVING_PALM = 1165, OilWellDrivingPrivate = 1166,
        OilWellOffDutyPrivate = 1167, OilWellYardMove = 1168, OnDutyFueling = 1169, OnDutyInspection = 1170, PERSONAL_CONVEYANCE_MINOR = 1171,
        PERSONAL_TIME = 1172, PersonalSelection = 1173, STANDBY = 1174, UNASSIGNED_DRIVER_STATUS = 1175, UNASSIGNED_DRIVING_PERIOD_CHANGE = 1176,
        UNASSIGNED_NON_DRIVING_PERIOD_CHANGE = 1177, UNCERTIFIED_EDITS = 1178, UNCERTIFIED_EVENTS_AVAILABLE = 1179,
        YARD_MOVES_PALM = 1180, YardMovesPrivate = 1181, YardMovesPublic = 1182, DriverLoggedIn = 1183, DriverIsPresent = 1184
    }

    /// <summary>
    /// For QSE Exempt driver compliance.
    /// 
    /// This is used to support the display and compiance outcomes
    /// for extending Sleeper Berth Period A default period by 2 hours. In MCET
    /// format this is a comma seperated value of three settings
    /// 
    /// ShiftResetOption is one of:
    /// 0 (The second period A does not count towards SB1 minimum rest)
    /// 1 (The second period A counts towards SB1 minimum rest)
    /// 2 (The third period A counts towards SB1 minimum rest)
    /// </summary>
    public enum SBShiftResetOptionType
    {
        /// <summary>
        /// The numbers 0 to 2 line up with the numbered ShiftResetOption settings, so keep them
        /// when renaming. AfterFirstRest is 0 and is therefore the default.
        /// </summary>
        AfterFirstRest = 0,
        AfterFirstRestButExcludingSecondRest = 1,
        AfterSecondRest = 2,
    }

    /// <summary>
    /// Compliance change status states.
    /// </summary>
    public enum DriverTimeRiskViolationStatus
    {
        /// <summary>
        /// Implicitly numbered from 0, so Normal is the default. Inserting a member shifts every
        /// later value; appending does not.
        /// </summary>
        Normal,
        DriveTimeAtRisk,
        OnDutyTimeAtRisk,
        CycleTimeAtRisk,
        DriveTimeViolation,
        OnDutyTimeViolation,
        CycleTimeViolation,
        /// <summary>
        /// The break pair follows the violations, so at-risk and violation values do not form
        /// separate ranges. Test named members rather than comparing with &gt;=, since
        /// BreakTimeAtRisk is greater than DriveTimeViolation.
        /// </summary>
        BreakTimeAtRisk,
        BreakTimeViolation,
    }

    /// <summary>
    /// ELD Exemption reasons
    /// </summary>
    public enum ELDDriverExemptionType
    {
        /// <summary>
        /// Each value is a character code, so (char)value gives the letter. None is the character
        /// '0', not numeric zero, so default(ELDDriverExemptionType) matches no named member.
        /// </summary>
        None = '0',
        Exempt = 'E',
        Non_CDL = 'N',
        Asphalt = 'A',
    }

    /// <summary>
    /// PCSMDP Quick Accept/Decline type
    /// </summary>
    public enum AcceptDeclineRecordStatus
    {
        /// <summary>
        /// Decline is 0, so an unset value reads as Decline.
        /// </summary>
        Decline = 0,
        Accept = 1,
    }
}
