/*
 * Watches system time broadcasts to detect clock jumps. Every broadcast resets the reference time
 * LastUtcTicks. On time-set, the jump since the previous broadcast is passed to Clock. A jump over
 * 10 minutes bumps "date.time.changed" and may show a warning dialog. Environment messages with a
 * GPS fix set Clock from the Qube time. Dispose unregisters the receiver.
 */
using Android.App;
using Android.Content;
using Evteza.Diagnostics;
using Cyritro.MNav.Setup;
using Cyritro.Views;
using Evteza;
using System;
using System.Collections.Generic;

namespace Cyritro.Misc
{
    public class TimeBroadcastListener : BroadcastReceiver, IDisposable
    {
        CommonDialog warningDialog;
        SM63Message sm63;
        IntState timeChanged;
        /// <summary>
        /// 0 means no broadcast has been seen yet, so the first time-set after start is not
        /// measured.
        /// </summary>
        long LastUtcTicks = 0;

        public TimeBroadcastListener()
        {
            sm63 = SM63Message.This;
            RegisterListener();
            EnvMessage.This.EnvMessageUpdated += This_EnvMessageUpdated;

            timeChanged = StateService.This.Find<IntState>("date.time.changed");
        }

        public override void OnReceive(Context context, Intent intent)
        {
            switch (intent.Action)
            {
                case Intent.ActionTimeSet:
                    if (LastUtcTicks > 0)
                    {
                        // The delta is the system time now minus the time of the previous
                        // broadcast. Minute ticks keep that reference recent, so the delta is
                        // mostly the jump itself.
                        var delta = DateTime.UtcNow.Ticks - LastUtcTicks;
                        Clock.This.ClockChanged(delta);
                        if (LargeTimeChange(delta))
                        {
                            timeChanged.Value++;
                            ShowTimeChangedWarning(delta);
                        }
                    }
                    break;
                case Intent.ActionTimezoneChanged:
                case Intent.ActionDateChanged:
                    Log(intent.Action);
                    break;
                default:
                    break;
            }

            // This is updated after every action, ticks and ignored ones included, so the next
            // time-set measures from here.
            LastUtcTicks = DateTime.UtcNow.Ticks;
        }

        bool LargeTimeChange(long delta)
        {
            var td = TimeSpan.FromTicks(Math.Abs(delta));

            // A jump over 5 s is logged, and one over 10 min is also large. Example: 30 s logs
            // without a prefix and returns false, while 15 min logs with the prefix and returns
            // true.
            var bigChange = td.TotalMinutes > 10;
            var request = bigChange || td.TotalSeconds > 5;

            if (request)
            {
                Log((bigChange ? "Large Time Change: " : string.Empty) + Intent.ActionTimeSet);
            }

            return bigChange;
        }

        void Log(string prefix)
        {
            var Fmt = "yyyy-MM-dd HH:mm:ss";
            // When called from OnReceive, LastUtcTicks still holds the previous broadcast time, so
            // "Old" is the time before the change.
            var Old = new DateTime(LastUtcTicks, DateTimeKind.Utc).ToString(Fmt);
            var Dt = DateTime.UtcNow.ToString(Fmt);
            var Ck = Clock.UtcNow.ToString(Fmt);
            Logger.Info(this, string.Format("{0}, UTC's: Old = {1}, DT = {2}, Ck = {3}", prefix, Old, Dt, Ck));
        }

        void ShowTimeChangedWarning(long delta)
        {
            // The warning appears only for forward jumps, only when SM63 allows it, and only if no
            // warning is already open.
            bool isForward = delta > 0;
            if (!sm63.ShowTimeChangeWarning || warningDialog != null || !isForward)
                return;

            var title = Application.Context.GetString(Resource.String.DlgTitleWarning);
            var dlgMessage = Application.Context.GetString(Resource.String.DlgMsgTimeChanging);
            var settings = Application.Context.GetString(Resource.String.SteeringOptionButtonSettings);
            var ok = Application.Context.GetString(Resource.String.DlgButtonTextOK);
            var titleBackgroundColor = Application.Context.Resources.GetColor(Resource.Color.dialog_title_orange);

            // The chosen button is matched by its label text, so only the Settings label opens the
            // date settings screen.
            var buttons = new List<string>() { { ok }, { settings } };
            warningDialog = new CommonDialog(title, buttons)
                                .AddContent(dlgMessage, isCenter: false)
                                .SetTitleBarBackground(titleBackgroundColor);

            warningDialog.ShowDialog((r) =>
            {
                if (r.ButtonResult.Equals(settings))
                {
                    Intent intent = new Intent(Android.Provider.Settings.ActionDateSettings)
                              .AddFlags(ActivityFlags.NewTask);
                    Application.Context.StartActivity(intent);
                }
                // The field is cleared on either button, so a later change can show the warning again.
                warningDialog = null;
            });
        }

        private void This_EnvMessageUpdated(DateTime qubeTime)
        {
            // Without a GPS fix the Qube time is not applied.
            if (!EnvMessage.This.GpsFix)
                return;

            try
            {
                // A failure to set the clock is logged and not passed to the event raiser.
                Clock.This.SetTime(EnvMessage.This.UtcTime, EnvMessage.This.ReceivedSystemUtcTime);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex.Message);
            }
        }
    

        void RegisterListener()
        {
            var filter = new IntentFilter(Intent.ActionTimeSet);
            filter.AddAction(Intent.ActionTimezoneChanged);
            filter.AddAction(Intent.ActionTimeTick);
            filter.AddAction(Intent.ActionDateChanged);
            Application.Context.RegisterReceiver(this, filter);
        }
   
        protected override void Dispose(bool disposing)
        {
            // The receiver is unregistered only while the Java handle is still valid.
            if (Handle != IntPtr.Zero)
            {
                Application.Context.UnregisterReceiver(this);
            }
            base.Dispose(disposing);
        }
 
    }
}
