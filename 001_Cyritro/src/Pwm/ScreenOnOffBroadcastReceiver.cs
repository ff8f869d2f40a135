/*
 * Logs the action of each broadcast it receives and passes it to the screen manager given at
 * construction; which actions arrive depends on the filter it is registered with.
 */
using Cyritro.Service;
using Android.Content;
using Android.OS;
using Evteza.Diagnostics;
using System;
using Cyritro.MNav;
using global::Android.App;
using Android.Provider;

namespace Cyritro.Pwm
{
    public class ScreenOnOffBroadcastReceiver : BroadcastReceiver
    {
        readonly BaseScreenManager screenManager;

        public ScreenOnOffBroadcastReceiver(BaseScreenManager screenManager)
        {
            this.screenManager = screenManager;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;

            Logger.Debug(this, "Receive the power event: " + action);
            screenManager.OnReceive(action);
        }
    }
}
