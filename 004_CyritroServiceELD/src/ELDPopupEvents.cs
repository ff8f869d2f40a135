/*
 * Defines a fixed set of string keys, grouped by topic, that name ELD popup and notification
 * events, from login and duty status through diagnostics and vehicle info. The class holds only
 * these values and no behavior. Every value is distinct, so each key stands for one event.
 */
namespace Cyritro.Service.ELD {
    public static class ELDPopupEvents {
        #region Login

        /// <summary>
        /// These are const, so the compiler copies each value into any code that reads it; changing
        /// a value takes effect only in code rebuilt against this class.
        /// </summary>
        public const string LoginState       = "ELD.Login.State.Changed";
        public const string LoginUpdate      = "ELD.Login.Update";
        public const string LoginEnbled      = "ELD.Login.Enabled";
        public const string DriverInfoUpdate = "ELD.Driver.Update";
        public const string ActiveDriverUpdate = "ELD.Active.Driver.Update";
        public const string AutoLogoff       = "ELD.Auto.Logoff";

        #endregion

        #region Duty Status

        public const string StatusEnabled = "Driver.Status.Enabled";
        public const string StatusChanged = "Driver.Status.Changed";
        public const string SM34Changed   = "SM34.Setting.Changed";

        #endregion

        #region Rest Break

        public const string BreakAlert          = "Rest.Break.Alert";
        public const string RadiusWarning       = "Radius.Warning.Alert";
        public const string TimeExemptionExceeded = "time.exemption.exceded";

        #endregion

        #region POD

        public const string TransferLogsResponse = "Transfer.Logs.Response";
        public const string PinResetResponse     = "Pin.Reset.Response";
        public const string UnauthorizedLogsReceived = "unauthorized.logs.received";
        public const string DriverLogsDownloaded = "eld.driver.logs.downloaded";
        public const string DriverLogsDownloading = "eld.driver.logs.downloading";
        public const string DriverLogsDownloadFail = "eld.driver.logs.download.fail";
        public const string ForceLogoff = "eld.driver.force.logoff";
        #endregion

        #region Malfuctions and Diagnostics

        public const string UnidentifiedRecords   = "Diagnostics.UnidentifiedRecords";
        public const string DataRecording         = "Diagnostics.DataRecording";
        public const string DataTransfer          = "Diagnostics.DataTransfer";
        public const string PositionCompliance    = "Diagnostics.PositionCompliance";
        public const string EngineSyncCompliance  = "Diagnostics.EngineSyncCompliance";
        public const string TimingCompliance      = "Diagnostics.TimingCompliance";
        /// <summary>
        /// These two keys differ only in their first segment, which is what separates the
        /// malfunction event from the diagnostic event for the same power check.
        /// </summary>
        public const string PowerComplianceMalfunction = "Malfunction.PowerCompliance";
        public const string PowerComplianceDiagnostic  = "Diagnostics.PowerCompliance";
        public const string DriverCalcComplete = "eld.driver.calculated";

        #endregion

        #region Connected AVL-ID Change

        public const string ConnectedAvlIdChanged = "eld.connected.avlid.changed";

        #endregion

        public const string VehicleInfoReceived = "eld.vehicle.info.received";
        public const string EldLowBatteryDiagnostic = "eld.low.battery.diagnostic";

        /// <summary>
        /// Unlike the other members this is a static field, not a const: it is read at runtime, and
        /// any code can assign it a new value, which every later reader then sees.
        /// </summary>
        public static string ELDMessage = "New.ELD.Message";
    }
}
