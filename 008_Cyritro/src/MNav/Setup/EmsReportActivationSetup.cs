/*
 * Holds whether the trip report is activated, default true, for message type 28. The flag is set
 * from field 5 of an SMDP record, where 1 activates and any other number deactivates. It is
 * written back as "28,1" or "28,0". The setter raises Modified only when the value really changes.
 */
using System;


using Android.Content;
using Evteza.Text.Smdp;


namespace Cyritro.MNav.Setup
{
    /// <summary>
    /// Stores the EMS Report activation state and details.
    /// </summary>
    public class EmsReportActivationSetup : EmsBaseSetup
    {

        private const string TRIP_REPORT_ACTIVATION_FLAG = "EMS.TRIP_REPORT_ACTIVATION_FLAG";
        protected internal int NUMBER_OF_FIELDS = 5;
        internal bool isTripReportActivated = true;
        public EmsReportActivationSetup(Context context) : base(context)
        {

        }

        public virtual bool ProcessMessage(SmdpMessage smdp)
        {
            // Accepts 5 or 6 fields; anything else is DataError before parsing.
            if (smdp.Count < NUMBER_OF_FIELDS || smdp.Count > NUMBER_OF_FIELDS + 1)
            {
                smdp.Reason = SmdpMessage.AckReason.DataError;
                return false;
            }
            try
            {
                // A missing or non-numeric field 5 throws and becomes DataError below, leaving the
                // flag unchanged.
                setIsTripReportActivated(int.Parse(smdp.Fields[5]) == 1);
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
            return string.Format("{0:D},{1:D}", (int)EmsController.MessageType.REPORT_SCREEN_ACTIVATION, isTripReportActivated ? 1 : 0);
        }

        public virtual bool IsTripReportActivated
        {
            get
            {
                return isTripReportActivated;
            }
        }

        /// <summary>
        /// Returns whether the value changed; unchanged input leaves Modified alone.
        /// </summary>
        public virtual bool setIsTripReportActivated(bool isTripReportActivated)
        {
            if (this.isTripReportActivated != isTripReportActivated)
            {
                this.isTripReportActivated = isTripReportActivated;
                Modified = true;
                return true;
            }
            return false;
        }

        public override void ParseMessage(string msgType, SmdpMessage smdp)
        {
            // The message type and the return value are ignored; errors show only in smdp.Reason.
            ProcessMessage(smdp);
        }

    }
}
