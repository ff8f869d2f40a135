/*
 * Stores the server's ELD configuration fields in a settings sector and exposes each setting as a
 * typed property. Parse writes the raw strings, and each getter reads and converts its key on
 * every access with a built-in default, so nothing is cached. A property therefore reflects the
 * latest Parse, or its default if no usable value has ever arrived.
 */
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The ELD settings the server sends in "HS,4,...", one field per setting in the order of
    /// Keys; each field given is stored in the ELD settings file, and an empty or missing field
    /// keeps the stored value or the default.
    /// </summary>
    public class ELDConfigurationMessage
    {
        /// <summary>
        /// Read from the stored integer by a plain cast, so a number outside these three values
        /// comes through unchanged rather than failing.
        /// </summary>
        public enum InactiveDriverOptionType
        {
            None = 0,
            DriverOption = 1,
            ShowLoggedInDrivers = 2
        }

        /// <summary>
        /// A key's position is its message field offset, and the getters below index this array by
        /// position. Inserting or reordering a key would shift every later setting onto the wrong
        /// field and the wrong property.
        /// </summary>
        static readonly string[] Keys =
        {
            "EldEnabled", "DriverInActivityTimeInMinutes", "NonDriverInactivityTimeoutInMinutes", "InactiveDriverOption",
            "EnableAudibleAlerts", "MinimumSpeedThresholdKMpH", "AtHomeRadius", "DisableHomeInMotion",
            "TransferLogsEnabled", "LogEditsEnabled", "UDTUnassignEnabled", "UDTBookendingEnabled",
            "UDTAnnotationEnabled", "AutoOnDutyEnabled", "AutoOffDutyEnabled", "SyncDutyTimeCountersEnabled",
            "SignLogsPromptOnLogOutEnabled", "SignLogsPromptOnLogInEnabled", "DvirTripInspectionAtLogInOutEnabled",
            "DriveTimeShorteningEnabled", "FailedToLoginEventEnabled"
        };

        /// <summary>
        /// This sector is shared between Parse, which writes to it, and every getter, which reads
        /// from it.
        /// </summary>
        readonly IniSector settings;

        public ELDConfigurationMessage(IniSector settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Stores the fields of an HS,4 message.
        /// </summary>
        public void Parse(SmdpMessage smdp)
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                // Key i maps to message field FirstField + i, so the first key reads field
                // FirstField and the next key reads the field after it.
                var index = ELDSmdpMessage.FirstField + i;
                // A missing or empty field is skipped, so the previously stored value stays in
                // place. The value is saved as raw text and only converted when a getter reads it.
                if (smdp.Contains(index) && smdp[index].Length > 0)
                {
                    settings.SetValue(Keys[i], smdp[index]);
                }
            }
        }

        public bool EldEnabled { get { return settings.GetBool(Keys[0], true); } }
        public int DriverInActivityTimeInMinutes { get { return settings.GetInt(Keys[1], 0); } }
        public int NonDriverInactivityTimeoutInMinutes { get { return settings.GetInt(Keys[2], 0); } }
        public InactiveDriverOptionType InactiveDriverOption { get { return (InactiveDriverOptionType)settings.GetInt(Keys[3], 0); } }
        public bool EnableAudibleAlerts { get { return settings.GetBool(Keys[4], false); } }
        /// <summary>
        /// Defaults to 8 km/h when no value has been stored.
        /// </summary>
        public int MinimumSpeedThresholdKMpH { get { return settings.GetInt(Keys[5], 8); } }
        /// <summary>
        /// Metres.
        /// </summary>
        public int AtHomeRadius { get { return settings.GetInt(Keys[6], 1609); } }
        public bool DisableHomeInMotion { get { return settings.GetBool(Keys[7], true); } }
        public bool TransferLogsEnabled { get { return settings.GetBool(Keys[8], true); } }
        public bool LogEditsEnabled { get { return settings.GetBool(Keys[9], true); } }
        public bool UDTUnassignEnabled { get { return settings.GetBool(Keys[10], false); } }
        public bool UDTBookendingEnabled { get { return settings.GetBool(Keys[11], false); } }
        public bool UDTAnnotationEnabled { get { return settings.GetBool(Keys[12], false); } }
        public bool AutoOnDutyEnabled { get { return settings.GetBool(Keys[13], false); } }
        public bool AutoOffDutyEnabled { get { return settings.GetBool(Keys[14], false); } }
        public bool SyncDutyTimeCountersEnabled { get { return settings.GetBool(Keys[15], false); } }
        public bool SignLogsPromptOnLogOutEnabled { get { return settings.GetBool(Keys[16], true); } }
        public bool SignLogsPromptOnLogInEnabled { get { return settings.GetBool(Keys[17], false); } }
        public bool DvirTripInspectionAtLogInOutEnabled { get { return settings.GetBool(Keys[18], false); } }
        public bool DriveTimeShorteningEnabled { get { return settings.GetBool(Keys[19], false); } }
        public bool FailedToLoginEventEnabled { get { return settings.GetBool(Keys[20], true); } }
    }
}
