/*
 * Timer-driven dashboard that shows how long the driver has been logged in, the driver's name and,
 * above the simple service level, the current driver status and how long it has lasted. The
 * constructor always looks up the name state, but it only looks up the driver service, login time
 * and status state for one specific app name. UpdateLayout then finds the views and hides the
 * status row when there is no driver service or it runs at the simple level. UpdateTime fills only
 * the views that were found, and the updating flag makes it skip while UpdateLayout is reassigning
 * them.
 */
using System;
using Android.Widget;
using Cyritro.Service.Driver;
using Evteza;
using Cyritro.Service.NavAPI;
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public class TinyDashboard : UITimer
    {
        private TextView statusView;
        private TextView timeView;
        private TextView name2View;
        private TextView timeView2;
        private StringState driverStatus;
        readonly private IDriverService driverService;
        private AccumulativeTime loginTime;
        private bool updating;

        internal State<string> NameState { get; set; }

        public TinyDashboard()
            : base(1, null)
        {
            this.NameState = StateService.This.Find<StringState>("driver.name");
            var deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            if (deviceInfo.AppName.Equals("ViewIQ"))
            {
                this.driverService = ServiceContainer.GetService<IDriverService>();
                this.loginTime = this.driverService.WorkTimeService.LogonTime;
                this.driverStatus = StateService.This.Find<StringState>("driverStatus");
            }
        }

        /// <summary>
        /// Formats the time since beginTime as h:mm:ss, for example 1 h 5 min 9 s gives "1:05:09",
        /// and returns an empty string for null. Hours is the hour part of the TimeSpan (0–23), so
        /// 25 h 3 min gives "1:03:00".
        /// </summary>
        private string GetDuration(DateTime? beginTime)
        {
            return beginTime == null ?
                string.Empty : 
                string.Format("{0:D}:{1:D2}:{2:D2}", (Clock.UtcNow - beginTime.Value).Hours,
                                              (Clock.UtcNow - beginTime.Value).Minutes,
                                              (Clock.UtcNow - beginTime.Value).Seconds);
        }

        internal void UpdateTime()
        {            
            if (this.updating)
                return;
            if (this.timeView != null && this.loginTime != null)
            {
                // loginTime must be a LogonAccumulativeTime, or the cast throws.
                var beginTime = ((LogonAccumulativeTime)this.loginTime).LoggedInTime;
                this.timeView.Text = GetDuration(beginTime);
            }

            if (this.name2View != null)
                this.name2View.Text = this.NameState.Value;

            if (this.statusView != null)
                this.statusView.Text = this.driverStatus.Value;

            // timeView2 is only found when a driver service above the simple level exists, so
            // driverService is set whenever it is used here.
            if (this.timeView2 != null)
            {
                var beginTime = this.driverService.StatusBeginTime;
                this.timeView2.Text = GetDuration(beginTime);
            }
        }               

        protected virtual string GetDate()
        {
            // Formats the login date as the full month name, a two-digit day and a four-digit
            // year.
            return this.driverService.WorkTimeService.GetDisplayLoginTime("MMMM dd, yyyy");
        }

        public virtual void UpdateLayout(LinearLayout dashboardLayout)
        {
            this.updating = true;
            this.name2View = dashboardLayout.FindViewById<TextView>(Resource.Id.driver_name2);
            this.timeView = dashboardLayout.FindViewById<TextView>(Resource.Id.tiny_working_time);
            // Without a driver service, or at the simple level, the status row is hidden and its
            // views stay null, so UpdateTime skips them.
            if (this.driverService == null || (int)ServiceLevel.Simple == this.driverService.ServiceLevel)
            {
                var driverstatusItems = dashboardLayout.FindViewById<RelativeLayout>(Resource.Id.driver_status_items);
                driverstatusItems.Visibility = Android.Views.ViewStates.Gone;
            }
            else 
            {
                this.statusView = dashboardLayout.FindViewById<TextView>(Resource.Id.driverStatus);
                this.timeView2 = dashboardLayout.FindViewById<TextView>(Resource.Id.tiny_working_time2);
            }
            this.updating = false;
        }
    }
}
