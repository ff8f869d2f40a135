/*
 * Displays a non-cancelable alert dialog showing an icon for the threshold type passed in the
 * ICON_ID extra. It plays an emergency tone and replays it on a scheduled task. As a single-task
 * activity, it receives later alerts through OnNewIntent: a new icon replaces the current dialog,
 * and the same icon is ignored. A NULL_BIT value marks the alert for clearing, so the next timer
 * tick dismisses the dialog and finishes the activity. When qube.connectivity turns false,
 * everything closes at once. StartTimer and StopTimer keep at most one scheduled task, keyed by
 * this instance's ToString.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.MNav.EMS;
using Cyritro.Theme;
using Cyritro.UI;
using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;
using System;

namespace Cyritro.Presentation.EMS
{
    /// <summary>
    /// An empty TaskAffinity with SingleTask and ExcludeFromRecents keeps the popup in its own task
    /// and out of the recent list, and sends repeat launches to OnNewIntent.
    /// </summary>
    [Activity(TaskAffinity = "", ConfigurationChanges = ConfigChanges.UiMode, ExcludeFromRecents = true, LaunchMode = Android.Content.PM.LaunchMode.SingleTask, Theme = "@style/Theme.Dialog.NoPopupWindow")]
    public class EmsPopupActivity : Activity
    {
        AlertDialog alertDialog;
        /// <summary>
        /// Icon id of the dialog now shown. DismissAlertDialog resets it to 0, so the same id can
        /// pop up again afterwards.
        /// </summary>
        int currentPopupId;
        private int TIMEOUT = 5;
        /// <summary>
        /// Set by a NULL_BIT intent. The alert closes at the next timer tick, not immediately.
        /// </summary>
        private bool clearTimerFlag = false;
        private BoolState qubeConnectivityState;
        private IScheduleTaskService taskService;

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Replaces Intent so that later reads of the extras see this delivery.
            Intent = intent;
            int msgIconId = Intent.GetIntExtra("ICON_ID", RtdType.NULL_BIT);
            Logger.Debug(this, "OnNewIntent() ICON_ID: " + msgIconId);

            if  (msgIconId == RtdType.NULL_BIT )
            {
                clearTimerFlag = true;
                return;
            }
            clearTimerFlag = false;

            // A repeat of the alert already shown leaves the dialog and timer running.
            if (currentPopupId == msgIconId)
            {
                return;
            }

            //shut down the existing popup before showing the new icon
            StopTimer();
            DismissAlertDialog();

            currentPopupId = msgIconId;
            PopUpDialogue(msgIconId);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            int msgIconId = Intent.GetIntExtra("ICON_ID", RtdType.NULL_BIT);

            // A launch without an icon has nothing to show and finishes at once. The connectivity
            // subscription below is still made, and OnDestroy removes it.
            if (msgIconId == RtdType.NULL_BIT )
            {
                Finish();
            }
            else
            {
                PopUpDialogue(msgIconId);
            }

            qubeConnectivityState = StateService.This.Find<BoolState>("qube.connectivity");
            qubeConnectivityState.StateChanged += QubeConnectionStateChangedEvent;
        }

        protected override void OnDestroy()
        {
            qubeConnectivityState.StateChanged -= QubeConnectionStateChangedEvent;
            StopTimer();
            base.OnDestroy();
        }
        
        private void QubeConnectionStateChangedEvent(bool isConnected)
        {
            Evteza.Diagnostics.Logger.Debug("EmsPopupActivity", "QubeConnectionStateChangedEvent():" + isConnected);
            if (!isConnected)
            {
                //shut down the existing popup before showing the new icon
                StopTimer();
                DismissAlertDialog();
                Finish();
            }
        }

        private void DismissAlertDialog()
        {
            // currentPopupId is reset only when a dialog was actually showing.
            if ((alertDialog != null) && alertDialog.IsShowing)
            {
                alertDialog.Dismiss();
                alertDialog = null;
                currentPopupId = 0;
            }
        }

        private void PopUpDialogue(int iconId)
        {
            int iconFromResource = GetIconFromResource(iconId);

            LayoutInflater layoutInflater = Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater;
            View view = layoutInflater.Inflate(Resource.Layout.emspopup_dialog, null);
            ImageView image = view.FindViewById<ImageView>(Resource.Id.emspopup_dialog_imageview);
            image.SetImageResource(iconFromResource);

            alertDialog = new AlertDialog.Builder(this).SetView(view).Create();
            alertDialog.SetCancelable(false);

            // Show is skipped while the activity is finishing, but the tone and timer still start.
            if (!IsFinishing)
            {
                alertDialog.Show();
            }

            Ringtone2.This.Play(RingtoneId.Emergency); // To ring for the first time

            // StartTimer registers nothing while a task is active, so the existing timer has to be
            // stopped before a new popup gets its own.
            StartTimer();
            currentPopupId = iconId;
        }

        /// <summary>
        /// Maps SPEED_BIT, RPM_BIT and TEMPERATURE_BIT to their drawables. Any other id returns 0.
        /// </summary>
        private int GetIconFromResource(int iconId)
        {
            int resId = 0;
            bool nightMode = ThemeUtils.This.IsNightMode;

            if (iconId == RtdType.SPEED_BIT)
            {
                resId = Resource.Drawable.ems_speedometer_alert_24_point_white;
            }
            else if (iconId == RtdType.RPM_BIT)
            {
                resId = Resource.Drawable.ems_tachometer_alert_24_point_white;
            }
            else if (iconId == RtdType.TEMPERATURE_BIT)
            {
                resId = Resource.Drawable.ems_temperature_alert_24_point_white;
            }

            return resId;
        }

        private void Buzz()
        {
            try
            {
                Android.Net.Uri notification = RingtoneManager.GetDefaultUri(RingtoneType.Alarm);
                var r = RingtoneManager.GetRingtone(this, notification);
                r.Play();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Called by the task service at each interval. If clearing was requested it tears down the
        /// popup; otherwise it replays the tone.
        /// </summary>
        protected virtual void TimerElapsed(ScheduleTask task )
        {
            if (clearTimerFlag)
            {
                StopTimer();
                DismissAlertDialog();
                Finish();
            }
            else
            {
                Ringtone2.This.Play(RingtoneId.Emergency); // For Ringing Alert continuously after every Timeout
            }
        }

        private void StartTimer()
        {
            // The null guard keeps one registered task per instance. The ToString key lets
            // StopTimer remove that same task.
            if (taskService == null)
            {
                taskService = Evteza.ServiceContainer.GetService<Evteza.IScheduleTaskService >();
                taskService.AddTask(this.ToString(), TIMEOUT, TimerElapsed, true);
            }
        }

        private void StopTimer()
        {
            if (taskService != null)
            {
                taskService.RemoveTask(this.ToString());
                // Clearing the reference lets a later StartTimer register a task again.
                taskService = null;
            }
        }

    }
}
