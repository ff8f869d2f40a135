/*
 * Shows a full-screen alert dialog that cannot be cancelled, with an event icon, a title, and a
 * colour and sound chosen by alert level, then closes itself after a timeout. StartAlert packs the
 * icon id, level, title and an optional timeout into an intent. Because the activity is
 * single-instance, the first alert arrives in OnCreate and later ones in OnNewIntent, and both go
 * through DoAlert. DoAlert reads the extras, applies the replacement rule and hands off to
 * ShowAlert, which builds the dialog, records the level, plays the sound and schedules Finish on
 * the main-thread handler. OnStop dismisses whatever dialog is open.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Misc;
using Cyritro.Views;
using System;

namespace Cyritro.Presentation.Common
{
    public static class AlertExtensions
    {
        /// <summary>
        /// Only a timeout above zero is stored, so the default of -1 leaves the extra out and
        /// DoAlert falls back to 60000 ms; a call with 5000 closes the popup after five seconds.
        /// </summary>
        public static void StartAlert(this Android.Content.Context context, int iconId, string title = "", int level = 0, int timeout = -1)
        {
            var intent = new Intent(context, typeof(AlertPopupActivity));
            // NewTask lets a non-activity context, such as the application context AlertIconPopup
            // passes, start this activity; ExcludeFromRecents keeps the popup out of the
            // recent-apps list.
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ExcludeFromRecents);
            intent.PutExtra("ICON_ID", iconId);
            intent.PutExtra("ALERT_LEVEL", level);
            intent.PutExtra("EVENT_TITLE", title);
            if (timeout > 0) intent.PutExtra("TIMEOUT", timeout);

            context.StartActivity(intent);
        }
    }

    /// <summary>
    /// With SingleInstance, a StartAlert while this activity is alive reuses it and lands in
    /// OnNewIntent rather than creating a second popup.
    /// </summary>
    [Activity(Label = "AlertPopupActivity", LaunchMode = global::Android.Content.PM.LaunchMode.SingleInstance, Theme = "@style/Theme.Dialog.NoPopupWindow")]
    public class AlertPopupActivity : Activity
    {
        /// <summary>
        /// Any level other than these two, including the default 0, is shown with the red colour
        /// and sound.
        /// </summary>
        public const int YellowAlert = 1;
        public const int RedAlert = 2;

        private AlertDialog alertDialog;
        private int alertSound;

        /// <summary>
        /// Level of the dialog last shown; DoAlert compares it with an incoming level so that a
        /// yellow alert does not replace a red one.
        /// </summary>
        private int currentAlertLevel;

        /// <summary>
        /// Bound to the main looper so the delayed Finish runs on the UI thread.
        /// </summary>
        private readonly Handler finishHandler = new Handler(Looper.MainLooper);

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            DoAlert(intent, true);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            DoAlert(Intent);
        }

        protected override void OnStop()
        {
            DismissAlertDialog();
            base.OnStop();
        }

        private void DoAlert(Intent intent, bool newIntent = false)
        {
            try
            {
                var eventTitle = intent.GetStringExtra("EVENT_TITLE");
                var newAlertLevel = intent.GetIntExtra("ALERT_LEVEL", 0);
                var iconId = intent.GetIntExtra("ICON_ID", 0);
                var timeout = intent.GetIntExtra("TIMEOUT", 60000);

                Evteza.Diagnostics.Logger.Debug(this, string.Format("DoAlert: eventTitle:{0}, newAlertLevel:{1}, currentAlertLevel:{2}, iconId:{3}, timeout:{4}, {5}, {6} ",
                    new object[] { eventTitle, newAlertLevel, currentAlertLevel, iconId, timeout, newIntent, alertDialog != null }));

                // Only a replacing intent checks levels: yellow over red is dropped and the red
                // dialog and its pending Finish stay; every other combination dismisses the old
                // dialog first.
                if (newIntent)
                {
                    if (newAlertLevel == YellowAlert && currentAlertLevel == RedAlert) return;
                    DismissAlertDialog();
                }

                // A missing icon extra reads as 0 and closes the activity; on a new intent the
                // previous dialog has already been dismissed by this point.
                if (iconId == 0)
                {
                    Finish();
                    return;
                }

                ShowAlert(eventTitle, newAlertLevel, iconId, timeout);
            }
            catch (Exception e)
            {
                // Errors while reading extras or building the dialog are only logged, and the
                // activity stays open.
                Evteza.Diagnostics.Logger.Error(this, e);
            }
        }

        private void DismissAlertDialog()
        {
            // Setting the field to null afterwards makes a second call a no-op; if Dismiss throws,
            // the exception is ignored and the field keeps its reference.
            if (alertDialog == null) return;
            Evteza.Diagnostics.Logger.Debug(this, "Dismissed");
            try
            {
                alertDialog.Dismiss();
                alertDialog = null;
            }
            catch { }
        }

        private void ShowAlert(string eventTitle, int newAlertLevel, int iconId, int timeout)
        {
            Color color;

            switch (newAlertLevel)
            {
                case YellowAlert:
                    alertSound = Resource.Raw.violation_sound;
                    color = Resources.GetColor(Resource.Color.alert_yellow_color);
                    break;
                case RedAlert:
                default:
                    alertSound = Resource.Raw.warning_sound;
                    color = Resources.GetColor(Resource.Color.alert_red_color);
                    break;
            }

            alertDialog = new AlertDialog.Builder(this).Create();

            alertDialog.Window.AddFlags(WindowManagerFlags.Fullscreen);
            alertDialog.Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);
            alertDialog.Window.SetGravity(GravityFlags.Top | GravityFlags.Right);
            alertDialog.SetCancelable(false);
            // Show runs before SetContentView because an AlertDialog installs its own layout when
            // first shown, which would replace a layout set earlier.
            alertDialog.Show();
            alertDialog.SetContentView(Resource.Layout.alert_popup_layout);

            var alertImageView = alertDialog.FindViewById<ImageView>(Resource.Id.image_view);
            var alertTitleView = alertDialog.FindViewById<TextView>(Resource.Id.title_view);
            

            alertImageView.DestroyDrawingCache();
            alertImageView.SetBackgroundResource(iconId);
            alertTitleView.Text = eventTitle;

            var aspectRatio = WindowManagerExtensions.GetApsectratio(this);

            // Width is the layout height divided by the value GetApsectratio returns; a height of
            // 200 with a ratio of 1.6 gives a width of 125.
            alertImageView.LayoutParameters.Width = (int)(alertImageView.LayoutParameters.Height / aspectRatio);

            var alert = alertDialog.FindViewById<LinearLayout>(Resource.Id.title_wrapper);
            alert.SetBackgroundColor(color);

            currentAlertLevel = newAlertLevel;

            SoundPlayer.This.PlaySound(alertSound);

            // Any Finish still pending from an earlier alert is removed, so each alert keeps
            // its own full timeout.
            finishHandler.RemoveCallbacksAndMessages(null);
            if (timeout > 0) finishHandler.PostDelayed(Finish, timeout);

        }
    }
}
