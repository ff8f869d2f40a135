/*
 * Android service that clients cannot bind to and that only tears down: when the app's task is
 * removed or the service is destroyed, it calls ConnectivityIconNotification.CancelAll.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Evteza.Diagnostics;

namespace Cyritro.Presentation
{
    [Android.App.Service(Label = "NotificationIconService")]
    public class NotificationIconService : Android.App.Service
    {
        public override void OnCreate()
        {
            base.OnCreate();
        }

        public override void OnTaskRemoved(Intent rootIntent)
        {
            Logger.Debug(this, "OnTaskRemoved");
            ConnectivityIconNotification.This.CancelAll();
            base.OnTaskRemoved(rootIntent);
        }

        public override IBinder OnBind(Intent intent)
        {
            // Null means clients cannot bind.
            return null;
        }

        public override void OnDestroy()
        {
            ConnectivityIconNotification.This.CancelAll();
            Logger.Debug(this, "OnDestroy");
            base.OnDestroy();
        }
    }
}
