/*
 * Controls the display on Dorleren devices through the fleet device-manager service, using a
 * screen-bright wake lock to wake the screen and keep it on. The constructor starts binding, and
 * the listener callbacks keep connectedToApi current; each screen call to the service is skipped
 * while it is false. Turning on acquires the wake lock, whose wake-up flag lights the screen, and
 * turning off releases the lock before asking the service to disable the screen. For the model
 * flag passed in, turning on always runs and also calls EnableScreen, while turning off sets a
 * 30-second system timeout and calls the service only while power.on is true.
 */
using System;
using Android.Content;
using Android.OS;
using Evteza.Diagnostics;
using Evteza;
using Com.Dorleren.Android.Fleet.Api;
using Java.Lang;
using Android.App;
using Android.Provider;

namespace Cyritro.Pwm
{
    /// <summary>
    /// Screen control through the Dorleren fleet service, with the fleet SCREEN_ON and SCREEN_OFF
    /// intents as the screen events.
    /// </summary>
    public class DorlerenScreenManager : BaseScreenManager,
      IConnectionListener
    {
        /// <summary>
        /// Set to true in OnServiceConnected, or at once when binding finds the service already
        /// bound; set back to false on disconnect.
        /// </summary>
        bool connectedToApi;
        bool isFleet770;
        /// <summary>
        /// Created on the first TurnOnDisplay and reused afterwards; held while the display should
        /// stay on.
        /// </summary>
        PowerManager.WakeLock screenWakeLock;

        private const string ActionScreenOff = "com.dorleren.android.fleet.intent.action.SCREEN_OFF";

        private const string ActionScreenOn = "com.dorleren.android.fleet.intent.action.SCREEN_ON";

        /// <summary>
        /// A missing service or a security failure only logs and leaves connectedToApi false, so
        /// later screen calls use the wake lock alone.
        /// </summary>
        public DorlerenScreenManager(Context context, bool isFleet770) :
            base(context, ActionScreenOn, ActionScreenOff)
        {
            this.isFleet770 = isFleet770;
            try
            {
                connectedToApi = false;
                DeviceManagerProvider.Instance.BindService(context, this);
            }
            catch (ServiceNotAvailableException e)
            {
                Logger.Debug(this, "onCreate(): ServiceNotAvailableException caught while binding", e);
                Logger.Debug(this, "Error:\nFleet API service not available.");
            }
            catch (AlreadyBoundException)
            {
                Logger.Debug(this, "onCreate(): AlreadyBoundException caught while binding");
                connectedToApi = true;
            }
            catch (SecurityException e)
            {
                Logger.Debug(this, "onCreate(): SecurityException caught while binding", e);

                Logger.Debug(this, "SecurityException while binding: " + e.Message);
            }
        }

        /// <summary>
        /// Releases a held wake lock, and unbinds only if a connection was recorded.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && screenWakeLock != null && screenWakeLock.IsHeld)
                screenWakeLock.Release();
            if (connectedToApi && disposing)
            {
                Logger.Debug(this, "unbinding from the Dorleren service");
                DeviceManagerProvider.Instance.UnbindService(context);
            }
        }


        public override void TurnOffDisplay()
        {
            // The lock is released before the screen check, so it is never left held after a
            // turn-off request.
            if (screenWakeLock != null && screenWakeLock.IsHeld)
                screenWakeLock.Release();
            if (!IsScreenOn)
                return;

            var popMessage = StateService.This.Find<BoolState>("power.on");

            Logger.Debug(this, "Turn the screen off !!!");
            // With settings permission, the system timeout is set to 30000 ms (30 s), so the
            // screen can also time out by itself once the lock is gone.
            if (isFleet770)
            {
                if (PermissionManager.This.HasSystemSettingsPermission(false))
                    Settings.System.PutInt(context.ContentResolver, Settings.System.ScreenOffTimeout, (int)30000);

            }
            // On other models the service always disables the screen; on the flagged model it does
            // so only while power.on is true. Failures are logged.
            if (connectedToApi && (popMessage.Value || !isFleet770))
            {
                try
                {
                    DeviceManagerProvider.Instance.DisableScreen();
                }
                catch ( System.Exception le)
                {
                    Logger.Error(this, le);
                }
            }
        }

        public override void TurnOnDisplay(PowerCase n)
        {
            try
            {
                // The flagged model always goes through, even when the screen is on, so
                // EnableScreen is sent again each time.
                if (!IsScreenOn || isFleet770)
                {
                    Logger.Debug(this, "Turn the screen on !!!");

                    if (isFleet770)
                    {
                        if (connectedToApi)
                        {
                            try
                            {
                                DeviceManagerProvider.Instance.EnableScreen();
                            }
                            catch (System.Exception e)
                            {
                                Logger.Error(this, e);
                            }
                        }
                    }
                    // The wake lock is acquired with no timeout and held until the display is
                    // turned off, so the screen is kept bright.
                    if (screenWakeLock == null)
                        screenWakeLock = powerManager.NewWakeLock(WakeLockFlags.ScreenBright
                          | WakeLockFlags.AcquireCausesWakeup, "tag");
                    if (!screenWakeLock.IsHeld)
                        screenWakeLock.Acquire();
                }
            }
            catch (System.Exception e)
            {
                Logger.Debug(this, "Failed to enable screen: " + e);
            }
        }

        void IConnectionListener.OnServiceConnected(Java.Lang.Object p0)
        {
            Logger.Debug(this, "OnServiceConnected");
            connectedToApi = true;

            try
            {
                // Turned off right after connecting. A NoSuchMethodError is swallowed without
                // logging, and other failures are logged.
                DeviceManagerProvider.Instance.SleepWithPowerButtonEnabled = false;
            }
            catch (NoSuchMethodError)
            {
            }
            catch (System.Exception e)
            {
                Logger.Debug(this, "SleepWithPowerButtonEnabled error: " + e.ToString());
            }
        }

        void IConnectionListener.OnServiceDisconnected(Java.Lang.Object p0)
        {
            Logger.Debug(this, "OnServiceDisconnected");
            // Later screen calls skip the service until it connects again.
            connectedToApi = false;
        }
    }
}
