/*
 * Turns Dorleren speed-limit broadcasts into RoadSpeedLimit updates on the given
 * DorlerenNavigation, while startup-completed broadcasts are accepted and ignored. A positive
 * limit is always passed on. A zero or missing limit is passed on only if at least two seconds
 * have passed since the last forwarded update, which drops brief zero readings right after a real
 * limit.
 */
using System;
using Android.App;
using Android.Content;
using Com.Dorleren.Android.Fleet.Api;
using Application = Android.App.Application;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Listens for Dorleren startup and speed-limit broadcasts. The static flag allows only one
    /// registration process-wide, whatever the number of instances.
    /// </summary>
    public class NotificationReceiver : BroadcastReceiver, IDisposable
    {        
        private readonly Application application;
        private readonly DorlerenNavigation navigation;

        internal NotificationReceiver(DorlerenNavigation navigation, Application application)
        {
            this.application = application;
            this.navigation = navigation;
            // A second instance built while one is registered never registers itself, and its
            // Dispose leaves the shared flag alone.
            if (!registered)
            {
                var actionFilter = new IntentFilter();
                actionFilter.AddAction("com.dorleren.android.fleet.intent.action.STARTUP_COMPLETED");
                actionFilter.AddAction("com.dorleren.android.fleet.intent.action.SPEED_LIMIT_CHANGED");
                application.RegisterReceiver(this, actionFilter);
                registered = true;
                ownsRegistration = true;
            }
        }

        public void Dispose()
        {
            if (ownsRegistration)
            {
                application.UnregisterReceiver(this);
                registered = false;
                ownsRegistration = false;
            }
        }

        private static bool registered;
        private bool ownsRegistration;

        public override void OnReceive(Context context, Intent intent)
        {
            if (NavigationProvider.ActionStartupCompleted == intent.Action)
            {
                return;
            }

            if (NavigationProvider.ActionSpeedLimitChanged.Equals(intent.Action))
            {
                // The extra is in metres per second; a missing extra reads as 0 and takes the zero
                // path below.
                var mpsSpeed = intent.GetFloatExtra("com.dorleren.android.fleet.intent.extra.SPEED_LIMIT_MPS", 0f);
                if (mpsSpeed <= 0)
                {
                    var tickNow = DateTime.UtcNow.Ticks;
                    // For example, after a 25 m/s limit is forwarded, a 0 one second later is
                    // dropped, while a 0 three seconds later is forwarded and sets the limit to 0.
                    // lastTickCount starts at 0, so a first zero always passes.
                    var elapsedToLastUpdate = tickNow - lastTickCount;

                    //if less than 2 seconds
                    if (elapsedToLastUpdate < TwoSeconds)
                    {
                        return;
                    }
                }

                navigation.UpdateSpeed(mpsSpeed);

                // Only forwarded updates restart the two-second window; dropped zeros do not.
                lastTickCount = DateTime.UtcNow.Ticks;
            }
        }

        private long lastTickCount;
        /// <summary>
        /// Two seconds expressed in 100-nanosecond DateTime ticks.
        /// </summary>
        private const long TwoSeconds = 20000000L;
    }

}
