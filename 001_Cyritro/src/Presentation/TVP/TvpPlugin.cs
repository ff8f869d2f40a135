/*
 * Adapts the shared training-video plugin to Android: it adds the menu button, opens TvpActivity
 * for playback, and feeds scanned video files into the media gallery. Start arms a one-shot timer
 * whose first tick scans for video files and only then subscribes to SD card insert and remove
 * events. Stop cancels a pending timer and unsubscribes. Later card events trigger a rescan, and a
 * removed card's rows are deleted from the video table first.
 */
using System;

using Android.App;
using Android.Content;
using Android.Provider;

using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

using Cyritro;
using Cyritro.Defines;
using Cyritro.Misc;
using Cyritro.TVP;
using Cyritro.Views;

namespace Cyritro.Presentation.TVP
{
    public class TvpPlugin : TvpBasePlugin
    {
        bool started = false;
        protected Application application;
        private UITimer scanTimer;

        protected override IFileSystemHelper fileSystemHelper { get { return Misc.FileHelper.This; } }

        protected override MenuItem CreateTrainingVideosButton()
        {
            return mainMenu.AddItem((int)ViewDefines.TrainingVideo, (int)Resource.String.TrainingVideos, Resource.Drawable.train_video);
        }

        public override void Start()
        {
            base.Start();
            application = ServiceContainer.GetService<Application>();
            // The application reference set above is used by ShowVideoListPlayer and
            // BroadcastUpdate, so both depend on Start having run.
            scanTimer = new UITimer(30, scanTimerTriggered);
            scanTimer.Start = true;
            started = true;
        }

        public override void Stop()
        {
            base.Stop();
            started = false;
            // Only a timer that has not fired is still started; one that already fired has stopped
            // itself and stays referenced.
            if (scanTimer != null && scanTimer.Start)
            {
                scanTimer.Start = false;
                scanTimer.Dispose();
                scanTimer = null;
            }
            SDCardMountedReceiver.This.SDCardDetected -= OnSdCardDetected;
            SDCardMountedReceiver.This.SDCardRemoved -= OnSdCardRemoved;
        }

        protected override void configurationChanged(bool modified)
        {
            base.configurationChanged(modified);
            // Notify training videos adapter.
            BroadcastUpdate("notify.adapter.data.changed");
        }

        public override void ShowVideoListPlayer()
        {
            if (!tvpService.Enabled) return;

            try
            {
                var vm = ServiceContainer.GetService<ViewManager>();

                PermissionManager.This.HasWriteExternalStoragePermission(true, vm.Owner, () =>
                {
                    Logger.Debug(this, "ShowVideoListPlayer()");

                    // NewTask is needed because the activity is started from the Application
                    // context rather than an activity. This runs only after the write-storage
                    // permission check calls back.
                    var intent = new Intent(application, typeof(TvpActivity)).AddFlags(Android.Content.ActivityFlags.NewTask);

                    application.StartActivity(intent);
                });

            }
            catch (System.Exception e)
            {
                Logger.Error(this, e);
            }
        }


        protected void BroadcastUpdate(string action)
        {
            var intent = new Intent(action);
            application.SendBroadcast(intent);
        }

        protected override void ProcessScannedVideoFile(string filePath)
        {
            // Posts each gallery add to the UI thread instead of running it on the caller's
            // thread.
            UIThreadRunnable.RunOnUiThread(() => MediaScanner.AddFileToGallery(filePath));
        }

        private void scanTimerTriggered()
        {
            // Stopping first makes the timer fire once. Scan errors are swallowed so that the
            // finally block still subscribes the card handlers.
            scanTimer.Start = false;
            try
            {
                base.ScanVideoFiles();
            }
            catch (System.Exception) { }
            finally
            {
                SDCardMountedReceiver.This.SDCardDetected += OnSdCardDetected;
                SDCardMountedReceiver.This.SDCardRemoved += OnSdCardRemoved;
            }
        }

        private void OnSdCardDetected(string path)
        {
            base.ScanVideoFiles();
        }

        private void OnSdCardRemoved(string path)
        {
            try
            {
                // The removed card's file URI is passed as the _data value, and every video row
                // under the card's path is removed as well.
                MediaScanner.RemoveFileFromGallery(path);
                application.ContentResolver.Delete(MediaStore.Video.Media.ExternalContentUri, "_data LIKE ?", new[] { Android.Net.Uri.Parse(path).Path.TrimEnd('/') + "/%" });
                // Runs only if both deletes succeed; any exception skips the rescan silently.
                base.ScanVideoFiles();
            }
            catch (System.Exception) { }
        }
    }
}
