/*
 * Listens for connectivity broadcasts once Register has been called; Unregister removes it. Each
 * broadcast stores its extras and the manager's active network in public fields. The active
 * network is then classed as Mobile, Wifi or None. The "net.connectivity" state is set to true for
 * Mobile or Wifi and false for None. That write happens only when the class changes.
 */
using Android.Content;
using Android.Net;
using Evteza.Diagnostics;
using Evteza;
using System;

namespace Cyritro.Misc
{
    public class ConnectivityMonitor : BroadcastReceiver
    {
        public enum Status { None, Wifi, Mobile };

        public const string TAG = "ConnectivityMonitor";

        public NetworkInfo.State state;
        public NetworkInfo networkInfo;
        public NetworkInfo otherNetworkInfo;
        public string reason;
        public bool isFailOver;

        public object connectivityObject = new object();
        private readonly ConnectivityManager connectionManager;
        private readonly BoolState netConnectivityState;
        /// <summary>
        /// Starts at None, so a first broadcast with no active network leaves the state untouched.
        /// </summary>
        private Status status = Status.None;

        public ConnectivityMonitor()
        {
            var appContext = ServiceContainer.GetService<Android.App.Application>();
            connectionManager = (ConnectivityManager)appContext.GetSystemService(Context.ConnectivityService);
            netConnectivityState = StateService.This.Find<BoolState>("net.connectivity");
        }

        public void Register(Context context)
        {
            context.RegisterReceiver(this, new IntentFilter(ConnectivityManager.ConnectivityAction));
        }

        public void Unregister(Context context)
        {
            context.UnregisterReceiver(this);
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;
            // Any other action is logged and ignored, and no field is updated.
            if (!action.Equals(ConnectivityManager.ConnectivityAction))
            {
                Logger.Info(TAG, "ConnectivityReceiver", $"onReceive() called with {intent}");
                return;
            }

            // Only the no-connectivity extra decides state. When the extra is missing it defaults
            // to false, which gives Connected.
            bool noConnectivity = intent.GetBooleanExtra(ConnectivityManager.ExtraNoConnectivity, false);
            if (noConnectivity)
            {
                state = NetworkInfo.State.Disconnected;
            }
            else
            {
                state = NetworkInfo.State.Connected;
            }

            // Classification uses this active network, not the intent extras. The state, reason
            // and failover fields are recorded but never affect the status.
            networkInfo = connectionManager.ActiveNetworkInfo;
            if (networkInfo != null) Logger.Debug(TAG, "NetworkInfo: " + networkInfo.ToString());

            otherNetworkInfo = (NetworkInfo)intent.GetParcelableExtra(ConnectivityManager.ExtraOtherNetwork);
            if (otherNetworkInfo != null)
            {
                Logger.Debug(TAG, "OtherNetworkInfo: " + otherNetworkInfo.ToString());
            }

            reason = intent.GetStringExtra(ConnectivityManager.ExtraReason);
            isFailOver = intent.GetBooleanExtra(ConnectivityManager.ExtraIsFailover, false);

            notifyNetworkConnectivityChange();
        }

        void notifyNetworkConnectivityChange()
        {
            // Mobile is checked first, so an active network is classed by its type alone.
            if (IsConnectedToMobile)
                setStatus(Status.Mobile);
            else if (IsConnectedToWifi)
                setStatus(Status.Wifi);
            else
                setStatus(Status.None);
        }

        void setStatus(Status status)
        {
            // An unchanged class causes no write and no log. A switch from Wifi to Mobile still
            // writes true again.
            if (this.status == status) return; // no change
            this.status = status;
            netConnectivityState.Value = status != Status.None;
            Logger.Info(TAG, "Connectivity Changed To: " + status.ToString());
        }

        /// <summary>
        /// A null active network counts as neither Mobile nor Wifi, which gives Status.None.
        /// </summary>
        public bool IsConnectedToMobile => networkInfo != null && networkInfo.Type == ConnectivityType.Mobile;
        public bool IsConnectedToWifi => networkInfo != null && networkInfo.Type == ConnectivityType.Wifi;
    }
}
