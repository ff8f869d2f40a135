/*
 * Holds whether EMS screen configuration is enabled, default false, for message type 42. The value
 * is set from field 5 of an SMDP record, where 1 means enabled and any other number disabled. It
 * is written back as "42,1" or "42,0", which with the default gives "42,0". The setter marks the
 * setup modified only on a real change.
 */
using System;
using Android.Content;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS Layout configuration state and details.
    /// </summary>
    public class EmsLayoutConfigurationActivationSetup : EmsBaseSetup
    {
        private const string EMS_SCREEN_CONFIGURATION = "EMS.EMS_SCREEN_CONFIGURATION";

        internal bool isEMSScreenConfigurationEnabled;
        protected internal int NUMBER_OF_FIELDS = 5;

        public EmsLayoutConfigurationActivationSetup(Context context) : base(context)
        {

        }

        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            // Accepts 5 or 6 fields; any other count is DataError with no change made.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // A missing or non-numeric field 5 throws here and is reported as DataError below.
                setIsEMSScreenConfigurationEnabled(int.Parse(smdp.Fields[5]) == 1);
                return true;
            }
            catch (Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
        }

        public override string convertToSmdpString()
        {
            return string.Format("{0:D},{1:D}", (int)EmsController.MessageType.LAYOUT_UI_CONFIGURATION, isEMSScreenConfigurationEnabled ? 1 : 0);
        }

        public virtual bool IsEMSScreenConfigurationEnabled
        {
            get
            {
                return isEMSScreenConfigurationEnabled;
            }
        }

        /// <summary>
        /// Returns true only when the flag flips, which is the only time Modified is set.
        /// </summary>
        public virtual bool setIsEMSScreenConfigurationEnabled(bool isEMSScreenConfigurationEnabled)
        {
            if (this.isEMSScreenConfigurationEnabled != isEMSScreenConfigurationEnabled)
            {
                this.isEMSScreenConfigurationEnabled = isEMSScreenConfigurationEnabled;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The message type is ignored and the result dropped; callers see failure only in
            // smdp.Reason.
            ProcessMessage(smdp);
        }
    }
}
