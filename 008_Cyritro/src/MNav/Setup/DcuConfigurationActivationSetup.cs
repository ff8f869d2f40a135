/*
 * Holds one on/off flag for message type 43. It fills the flag from field 5 of an SMDP record,
 * where 1 means on and any other number means off. It writes the flag back as "43,1" or "43,0".
 * The controller registers it with its setting storage, which hands records to ParseMessage. The
 * setter raises Modified only when the value actually changes.
 */
using System;
using Android.Content;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    public class DcuConfigurationActivationSetup : EmsBaseSetup
    {
        private const string DCU_CONFIGURATION_TOOL = "EMS.DCU_CONFIGURATION_TOOL";

        internal bool isDCUConfigurationToolEnabled;
        protected internal int NUMBER_OF_FIELDS = 5;

        public DcuConfigurationActivationSetup(Context context) : base(context)
        {

        }

        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            // Accepts a record of 5 or 6 fields; any other count is rejected with DataError before
            // anything is read.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // Any number other than 1, such as 0 or 2, turns the flag off. A missing or
                // non-numeric field 5 throws, and the catch below reports it as DataError.
                setIsDCUConfigurationToolEnabled(int.Parse(smdp.Fields[5]) == 1);                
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
            return string.Format("{0:D},{1:D}", (int)EmsController.MessageType.DCU_TOOL_CONFIGURATION, isDCUConfigurationToolEnabled ? 1 : 0);
        }

        /// <summary>
        /// Wraps the plain bool, so this getter never yields null.
        /// </summary>
        public virtual bool? IsDCUConfigurationToolEnabled
        {
            get
            {
                return isDCUConfigurationToolEnabled;
            }
        }

        /// <summary>
        /// Returns true only on a real change, which is also the only time Modified is set.
        /// </summary>
        public virtual bool setIsDCUConfigurationToolEnabled(bool isDCUConfigurationToolEnabled)
        {
            if (this.isDCUConfigurationToolEnabled != isDCUConfigurationToolEnabled)
            {
                this.isDCUConfigurationToolEnabled = isDCUConfigurationToolEnabled;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The message type argument is ignored and the parse result is dropped; failures show
            // up only through smdp.Reason.
            ProcessMessage(smdp);
        }

    }
}
