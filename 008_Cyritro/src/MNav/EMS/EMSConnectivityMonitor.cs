/*
 * Reports EMS connectivity by polling DcuDataMessage.CountOfBMessage each monitoring period: it is
 * connected if the count moved since the previous poll and disconnected otherwise, so readings of
 * 10 then 13 give connected, and 13 then 13 give disconnected.
 */
using Evteza;

namespace Cyritro.MNav.EMS
{
    public class EMSConnectivityMonitor : PeriodicConnectivityMonitorBase
    {
        private const int MonitoringPeriod = 6;
        private const string ServiceKey = "EMSConnectivityMonitor";
        private int countOfBMessage;

        public EMSConnectivityMonitor()
            : base(ServiceKey, "ems.connectivity", MonitoringPeriod)
        {
            countOfBMessage = MNav.EMS.DcuDataMessage.CountOfBMessage;
        }

        protected override void OnPeriodicAction(ScheduleTask st)
        {
            this.Connected = (countOfBMessage != MNav.EMS.DcuDataMessage.CountOfBMessage);
            countOfBMessage = MNav.EMS.DcuDataMessage.CountOfBMessage;
        }
    }
}
