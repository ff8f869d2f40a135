/*
 * Judges the Qube link every 20 seconds by whether new environment messages arrived since the last
 * tick. When connected it asks the EMS controller to process a display-data request for the
 * current layout cells. When disconnected it marks the modem HaloOffline.
 */
using Cyritro.MNav.Setup;
using Cyritro.Presentation.EMS;
using Evteza;
using Evteza.RunTime;
using System.Timers;

namespace Cyritro.Misc
{
    /// <summary>
    /// Qube connectivity monitor
    /// </summary>
    public class QubeConnectivityMonitor : PeriodicConnectivityMonitorBase
    {
        const int MonitoringPeriod = 20; // sec
        const string ServiceKey = "QubeConnectivityMonitor";

        int countOfEnvMessage;

        public QubeConnectivityMonitor() : base(ServiceKey, "qube.connectivity", MonitoringPeriod)
        {
            // The baseline is captured here, so the first tick compares against the count at
            // construction.
            countOfEnvMessage = EnvMessage.This.CountOfEnvMessage;
            ConnectivityState.StateChanged += ConnectivityState_StateChanged;
        }

        private void ConnectivityState_StateChanged(bool connected)
        {
            if (connected) {
                // This needs the "EMS" plugin to be loaded, since its controller is used directly.
                EmsController controller = EngineContext.Engine.FindPlugin<EMSPlugin>("EMS").EmsController;

                controller.dataUpdate.processDisplayDataRequestMessage(controller.layoutMessage.ScreenCellArrayList);
            }
            else
            {
                EnvMessage.This.Modem = EnvBaseMessage.ModemState.HaloOffline;
            }
        }

        protected override void OnPeriodicAction(ScheduleTask st)
        {
            // Example: a count of 41 at the last tick and 44 now gives connected. If the count is
            // still 44 at the next tick, the result is not connected. The baseline then moves to
            // the current count.
            Connected = (countOfEnvMessage != EnvMessage.This.CountOfEnvMessage);
            countOfEnvMessage = EnvMessage.This.CountOfEnvMessage;
        }
    }
}
