/*
 * Receives callbacks from the remote navigation service and keeps the navigation object's
 * Connected flag in step with them. On connect it registers for events, sets the flag and starts
 * the navigator if it is not running. On disconnect it clears the flag and calls Initialize with
 * null. Event 1100 restarts the navigator, and event 1010 sends it to the background.
 */
using System;

using Android.Content;

using Evteza.Diagnostics;

using Com.Cyradex.Sdk.Remoteapi;

namespace Cyritro.Cyradex
{
    public class CyradexCallback : Java.Lang.Object, IApiCallback
    {
        private readonly Context context;
        private CyradexNavigation Cyradex { get; }

        public CyradexCallback(CyradexNavigation navigation, Context context)
        {
            Cyradex = navigation;
            this.context = context;
        }

        public void OnEvent(int eventCode, string data)
        {
            switch (eventCode)
            {
                case 1100:
                    Logger.Debug(this, "Cyradex Navigator EventAppExit");
                    EnsureNavAppIsRunning(true);
                    break;
                case 1010:
                    Logger.Debug(this, "Cyradex Navigator EventAppStarted");
                    Cyradex.CyradexApi.BringApplicationToBackground();
                    break;
            }
        }

        public void OnServiceConnected()
        {
            // A RemoteException from registering is ignored, so Connected is still set and the
            // start attempt still runs.
            try { Cyradex.CyradexApi.RegisterCallback(); } catch (Android.OS.RemoteException) { }
            Cyradex.Connected = true;
            EnsureNavAppIsRunning();
        }

        public void OnServiceDisconnected()
        {
            Cyradex.Connected = false;
            Cyradex.Initialize(null);
        }

        void EnsureNavAppIsRunning(bool restart = false)
        {
            try
            {
                int waitSec = 4;
                // The wait doubles between attempts: 4, 8 and 16 seconds, after which waitSec is
                // 32 and the loop ends. That allows at most three Show calls and 28 seconds of
                // blocking on the calling thread. Any exception silently ends the attempts.
                while (!Api.IsApplicationRunning(1000) && waitSec < 30)
                {
                    Logger.Debug(this, string.Format("{0} Cyradex Navigator in background.", restart ? "Restart" : "Start"));
                    Cyradex.CyradexApi.Show(true);
                    System.Threading.Thread.Sleep(waitSec * 1000);
                    waitSec *= 2;
                }
            }
            catch (Exception) { }
        }
    }
}
