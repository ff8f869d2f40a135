/*
 * Tracks whether the unit sits in a dock. The constructor sets "dock.connectivity" to true without
 * raising a signal and registers for dock events on the application context. Later dock broadcasts
 * switch the state.
 */
using Android.App;
using Android.Content;
using Evteza.Diagnostics;
using Evteza;

namespace Cyritro.Misc
{
    public class DockMonitor : BroadcastReceiver
    {
        private const int DOCK_UNCONNECTED = 0;
        private const int DOCK_STATE = 1;
        private const int DOCK_CONNECTED = 2;

        private readonly BoolState dockConnectivityState;

        public DockMonitor()
        {
            this.dockConnectivityState = StateService.This.Find<BoolState>("dock.connectivity");
            // Starts as docked and raises no signal, so listeners see nothing until the first real
            // dock event.
            this.dockConnectivityState.SetValue(true,raiseSignal:false);
            var filter = new IntentFilter();
            filter.AddAction("android.intent.action.DOCK_EVENT");
            Application.Context.RegisterReceiver(this, new IntentFilter("android.intent.action.DOCK_EVENT"));
        }
        public override void OnReceive(Context context, Intent intent)
        {
            // A missing extra defaults to 1, which goes to the default branch and leaves the state
            // unchanged.
            int state = intent.GetIntExtra("android.intent.extra.DOCK_STATE", DOCK_STATE);
            string strState;
            switch (state)
            {
                case DOCK_UNCONNECTED:
                    dockConnectivityState.Value = false;
                    strState = "Undocked";
                    break;
                case DOCK_CONNECTED:
                    dockConnectivityState.Value = true;
                    strState = "CarDocked";
                    break;
                // Any value other than 0 or 2 is only logged; the docked state keeps its last
                // value.
                default:
                    strState = string.Format("Others:{0}", state);
                    break;
            }

            Logger.Debug(this, "OnReceive:" + strState);
        }
    }

}
