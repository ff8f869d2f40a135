/*
 * Fills three status text views (GPS quality, server retry state, trip state) from the
 * OnlineStatus service. UpdateLayout must run before Update, because Update writes to the views
 * that UpdateLayout finds. The blockUpdating flag makes Update skip while those lookups are
 * running.
 */
using System;
using Android.Widget;
using Evteza;

namespace Cyritro.Presentation
{
    public class StatusDashboard : IDisposable
    {
        private TextView gpsView;
        private TextView svrView;
        private TextView tripView;
        private OnlineStatus onlineStatus;

        /// <summary>
        /// While the service has not been found, every read tries the lookup again.
        /// </summary>
        public OnlineStatus OnlineStatus
        {
            get
            {
                if (this.onlineStatus == null)
                    this.onlineStatus = ServiceContainer.GetService<OnlineStatus>();
                return this.onlineStatus;
            }
        }

        public StatusDashboard()
        {
        }

        private bool blockUpdating = false;
        /// <summary>
        /// It expects UpdateLayout to have found all three views, since they are written without
        /// null checks.
        /// </summary>
        public void Update()
        {
            if (this.blockUpdating)
                return;

            this.gpsView.Text = this.OnlineStatus.GpsQuality;
            this.svrView.Text = this.OnlineStatus.RetryStatus;
            this.tripView.Text = this.OnlineStatus.TripState;
        }

        internal void UpdateLayout(LinearLayout statusboardLayout)
        {
            this.blockUpdating = true;
            gpsView = statusboardLayout.FindViewById<TextView>(Resource.Id.status_gps);
            svrView = statusboardLayout.FindViewById<TextView>(Resource.Id.status_svr);
            tripView = statusboardLayout.FindViewById<TextView>(Resource.Id.status_trip);
            this.blockUpdating = false;
        }

        public void Dispose()
        {
        }
    }
}
