/*
 * Broadcast receiver that copies the adapter state from ActionStateChanged intents into the shared
 * "bt.state" value, which BluetoothSelector watches to auto-connect when Bluetooth turns on.
 */
using Android.Bluetooth;
using Android.Content;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Views;

namespace Cyritro.Bluetooth
{
	public class BluetoothStateChangeReceiver : BroadcastReceiver
	{
        private IntState btState;

        public BluetoothStateChangeReceiver()
		{
            btState = StateService.This.Find<IntState>("bt.state");
        }

        public override void OnReceive(Context context, Intent intent)
		{
			string action = intent.Action;
			if (action.Equals(BluetoothAdapter.ActionStateChanged))
            {
                // int.MinValue marks an intent that carries no state extra.
                btState.Value = intent.GetIntExtra(BluetoothAdapter.ExtraState, int.MinValue);
                var s = (State)btState.Value;
                Logger.Debug(this, s.ToString());
			}
		}
	}
}
