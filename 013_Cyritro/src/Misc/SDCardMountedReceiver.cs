/*
 * Singleton broadcast receiver that registers itself for media mount, removal, unmount and
 * bad-removal broadcasts and raises events when an SD card appears or goes away. A mount broadcast
 * arms a flag and reports the path that FileHelper finds. The next removal-type broadcast fires
 * the removal event once and disarms the flag, so several removal broadcasts after one mount give
 * a single event. The application context comes from ServiceContainer when the static instance is
 * built.
 */
using System;
using Android.App;
using Android.Content;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Misc
{
    public class SDCardMountedReceiver : BroadcastReceiver
    {
        private const string TAG = "MediaMountedReciever";
        private Context application;
        private bool canRemove;

        public event Action<string> SDCardDetected;
        public event Action<string> SDCardRemoved;

        /// <summary>
        /// Building the instance runs the private constructor, which registers the receiver at that
        /// point.
        /// </summary>
        private static readonly SDCardMountedReceiver instance = new SDCardMountedReceiver();
        public static SDCardMountedReceiver This => instance;

        public override void OnReceive(Context context, Intent intent)
        {
            Logger.Debug(TAG, "OnReceive", intent.Action);
            if (intent.Action.Equals(Intent.ActionMediaMounted))
            {
                canRemove = true;
                var path = FileHelper.This.GetSDCardPath();
                if(path != null)
                    SDCardDetected?.Invoke(path);
            }

            // Removal broadcasts that arrive before any mount, or after one has already been
            // reported, are ignored.
            if (!canRemove) return;
            if (!intent.Action.Equals(Intent.ActionMediaRemoved) &&
                !intent.Action.Equals(Intent.ActionMediaBadRemoval) &&
                !intent.Action.Equals(Intent.ActionMediaUnmounted))
                return;
            canRemove = false;
            // Passes the intent's data URI string, which may differ from the path reported on
            // mount.
            SDCardRemoved?.Invoke(intent.DataString);
        }

        private SDCardMountedReceiver()
        {
            application = ServiceContainer.GetService<Application>();
            RegisterReceiver();
        }

        private void RegisterReceiver()
        {
            var filter = new IntentFilter();
            filter.AddAction(Intent.ActionMediaMounted);
            filter.AddAction(Intent.ActionMediaRemoved);
            filter.AddAction(Intent.ActionMediaUnmounted);
            filter.AddAction(Intent.ActionMediaBadRemoval);
            // Media broadcasts carry file URIs, and a filter without a data scheme would not match
            // them.
            filter.AddDataScheme("file");
            application.RegisterReceiver(this, filter);
        }

        ~SDCardMountedReceiver()
        {
            application?.UnregisterReceiver(this);
        }
    }
}
