/*
 * Holds whether the diagnostic screen is activated, default true, for message type 30. The value
 * is read from field 5 of an SMDP record and written back as "30,1" or "30,0". The setter raises
 * Modified only on a real change and reports whether one happened.
 */
using System;
using Android.Content;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS Diagnostic Screen activation state and details.
    /// </summary>
    public class EmsDiagnosticActivationSetup : EmsBaseSetup
    {

        private const string DIAGNOSTIC_SCREEN_ACTIVATION = "EMS.DIAGNOSTIC_SCREEN_ACTIVATION";
        internal bool isDiagnosticScreenActivated = true;
        protected internal int NUMBER_OF_FIELDS = 5;
        public EmsDiagnosticActivationSetup(Context context) : base(context)
        {

        }

        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            // Accepts 5 or 6 fields; any other count is DataError before anything is read.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // Only 1 activates; any other number deactivates. A non-numeric or missing field
                // throws and becomes DataError.
                setIsDiagnosticScreenActivated(int.Parse(smdp.Fields[5]) == 1);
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
            return string.Format("{0:D},{1:D}", (int)EmsController.MessageType.DIAGNOSTIC_SCREEN_ACTIVATION, isDiagnosticScreenActivated ? 1 : 0);
        }

        public virtual bool IsDiagnosticScreenActivated
        {
            get
            {
                return isDiagnosticScreenActivated;
            }
        }

        /// <summary>
        /// Returns true only when the stored value changed.
        /// </summary>
        public virtual bool setIsDiagnosticScreenActivated(bool isDiagnosticScreenActivated)
        {
            if (this.isDiagnosticScreenActivated != isDiagnosticScreenActivated)
            {
                this.isDiagnosticScreenActivated = isDiagnosticScreenActivated;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The message type and the return value are ignored; errors surface only through
            // smdp.Reason.
            ProcessMessage(smdp);
        }
    }
}
