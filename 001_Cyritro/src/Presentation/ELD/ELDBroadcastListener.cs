/*
 * Tracks driver activity by listening for a broadcast that carries the user-interaction action and
 * stamping the current time on the right driver record. Each constructor registers the instance
 * with the application right away, and Dispose unregisters it. When a broadcast arrives, OnReceive
 * passes control to UserActivity. That method reads the current view id and picks one of three
 * cases: no activity is recorded, the co-driver's activity is recorded, or the active driver's
 * activity is recorded. The inactivity timer is restarted only when a driver record is found.
 */
using Android.App;
using Android.Content;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;
using System;

namespace Cyritro.Presentation.ELD
{
    [BroadcastReceiver]
    public class ELDBroadcastListener : BroadcastReceiver
    {
        private const string TAG = "ELDBroadcastListener";
        /// <summary>
        /// Holds the same application instance that registered the receiver, so that
        /// UnregisterReceiver is called on it later.
        /// </summary>
        private Android.App.Application application;
        private ELDPlugin plugin = null;
        /// <summary>
        /// Guards UnRegisterBroadcastReceiver so that a second Dispose call does not unregister
        /// twice.
        /// </summary>
        private Boolean isRegistered = false;

        public ELDBroadcastListener()
        {
            // Looks up the plugin registered under "ELD". If the lookup gives null, the later
            // plugin.CoDriverID read throws, and UserActivity catches and logs that exception.
            this.plugin = EngineContext.Engine.FindPlugin<ELDPlugin>("ELD");
            RegisterBroadcastReceiver();
        }

        public ELDBroadcastListener(ELDPlugin plugin)
        {
            this.plugin = plugin;
            RegisterBroadcastReceiver();
        }

        /// <summary>
        /// Unregisters only on an explicit dispose (disposing is true), not on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
                UnRegisterBroadcastReceiver();

            base.Dispose(disposing);
        }

        private void RegisterBroadcastReceiver()
        {
            var intentFilter = new IntentFilter();
            intentFilter.AddAction("cyritro.droid.intent.baseactivity.userinteraction");
            intentFilter.AddCategory(Intent.CategoryDefault);
            application = ServiceContainer.GetService<Android.App.Application>();
            // Registration happens at construction time, so every constructed instance starts
            // receiving broadcasts before any caller uses it.
            application.RegisterReceiver(this, intentFilter);


            isRegistered = true;
        }

        private void UnRegisterBroadcastReceiver()
        {
            if(isRegistered)
            {
                application.UnregisterReceiver(this);
                isRegistered = false;
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // The user-interaction action is the only one handled; any other action reaches no
            // case and is ignored.
            switch (intent.Action)
            {
                case "cyritro.droid.intent.baseactivity.userinteraction":
                    UserActivity();
                    break;
            }
        }

        private void UserActivity()
        {
            try
            {
                var view = ServiceContainer.GetService<ViewManager>();
                var eldService = ServiceContainer.GetService<IELDService>();
                // Login, terms and co-driver list and login screens do not count as activity.
                // The co-driver panel and log screens count only for the co-driver, and only when
                // one is set. Any other screen counts for the active driver.
                switch (view.ViewId)
                {
                        case (int)Cyritro.eLDView.ELDLogin:
                        case (int)Cyritro.eLDView.ELDTermsAndConditions:
                        case (int)Cyritro.eLDView.ELD_Co_Driver_List:
                        case (int)Cyritro.eLDView.ELD_Co_Driver_Login:
                            break;

                        case (int)Cyritro.eLDView.ELD_CO_DriverLog_Summary:
                        case (int)Cyritro.eLDView.ELD_Co_Driver_Panel:
                        case (int)Cyritro.eLDView.ELD_CO_DriverLogsList_View:
                        case (int)Cyritro.eLDView.ELD_CO_DriverLog_View:
                        case (int)Cyritro.eLDView.ELD_CO_Driver_LogItemEdit:
                            // An empty or null CoDriverID means no co-driver is set, so the tap is
                            // dropped and no timer or timestamp changes.
                            if (!string.IsNullOrEmpty(plugin.CoDriverID))
                            {
                                var codriver = eldService.GetDriver(plugin.CoDriverID);

                                if (codriver != null)
                                {
                                    // The timer is restarted only after the driver lookup
                                    // succeeds, so an unknown co-driver ID leaves the timer
                                    // untouched.
                                    eldService.driverInactivityTimer.StartInactivityTimer();

                                    codriver.LastActivity = Clock.UtcNow;
                                }
                            }
                            break;

                        default:
                            var driver = eldService.GetDriver();

                            if (driver != null)
                            {
                                eldService.driverInactivityTimer.StartInactivityTimer();

                                driver.LastActivity = Clock.UtcNow;
                            }
                            break;
                }
            }
            catch(Exception exp)
            {
                Logger.Error(TAG,exp);
            }
        }
    }
}
