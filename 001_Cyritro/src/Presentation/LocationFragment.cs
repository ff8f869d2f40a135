/*
 * Debug screen showing the latest GPS location. A broadcast receiver for the
 * ACTION_LOCATION_UPDATES action pulls the location and a count from each intent and passes them
 * to UpdateLayout. UpdateLayout writes coordinates, an accuracy grade and satellite counts into
 * text views found in OnCreateView. Broadcasts that arrive before the view exists only store the
 * location.
 */
using Android.Content;
using Android.Widget;
using Cyritro.Locations;
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public class LocationFragment : BaseFragment
    {
        public LocationFragment()
            : base(NavDrawerItem.ITEM_DEBUG_TRACKING, "Tracking")
        {
            intentReceiver = new UpdateReceiver(this);
            IsTopLevel = false;
        }

        protected override IntentFilter RegisterFilter
        {
            get
            {
                var filter = new IntentFilter();
                // The only action this fragment's receiver is registered for.
                filter.AddAction("com.qmnav.client.ACTION_LOCATION_UPDATES");
                return filter;
            }
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Views are looked up once here and kept in fields; UpdateLayout treats a null
            // latitudeText as meaning this has not run yet.
            var view = inflater.Inflate(Resource.Layout.Location, container, false);

            latitudeText = view.FindViewById<TextView>(Resource.Id.txv_latitude);
            longitudeText = view.FindViewById<TextView>(Resource.Id.txv_longitude);
            qualityText = view.FindViewById<TextView>(Resource.Id.txv_quality);
            satsTotal = view.FindViewById<TextView>(Resource.Id.txv_total_satellites);
            satsUsed = view.FindViewById<TextView>(Resource.Id.txv_used_satellites);
            countText = view.FindViewById<TextView>(Resource.Id.txv_count);

            Activity.Title = "GPS Location";
            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        private TextView latitudeText;
        private TextView longitudeText;
        private TextView qualityText;
        private TextView satsTotal;
        private TextView satsUsed;
        private TextView countText;

        //from GPSState class
        GpsState gpsState = GpsState.This;

        Android.Locations.Location currentLocation = null;
        public const string TAG = "LocationFragment";

        /// <summary>
        /// Grades the fix by GPS state first, then by the location's accuracy in metres: for
        /// example, accuracy 25 gives Fair and 150 gives Unusable. currentLocation must be
        /// non-null, which UpdateLayout checks before calling.
        /// </summary>
        string GetGrade()
        {
            float accuracy = currentLocation.Accuracy;

            if (!gpsState.GpsEnabled)
                return "Disabled";
            if (!gpsState.GpsFix)
                return "Waiting for Fix";
            if (accuracy <= 10)
                return "Good";
            if (accuracy <= 30)
                return "Fair";
            if (accuracy <= 100)
                return "Bad";
            return "Unusable";
        }

        public class UpdateReceiver : BroadcastReceiver
        {
            private LocationFragment view;
            public UpdateReceiver(LocationFragment view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                var bundle = intent.Extras;
                // The "location" extra may be absent, giving null; a missing "count" reads as 0.
                Android.Locations.Location location = bundle.GetParcelable("location") as Android.Locations.Location;
                int count = bundle.GetInt("count");
                view.UpdateLayout(location, count);
            }
        }

        internal void UpdateLayout(Android.Locations.Location location, int count)
        {
            // Stored even when the layout update is skipped below, so the newest location is
            // always kept.
            currentLocation = location;

            if (currentLocation == null || latitudeText == null)
                return;

            // Coordinates are shown with five decimals, and the quality line is the grade followed
            // by the raw accuracy, e.g. "Fair 25".
            latitudeText.Text = LangCode.Format("{0:F5}", currentLocation.Latitude);
            longitudeText.Text = LangCode.Format("{0:F5}", currentLocation.Longitude);
            qualityText.Text = GetGrade() + string.Format(" {0}", currentLocation.Accuracy);

            // Satellite counts come from the shared GpsState, not from the broadcast.
            satsTotal.Text = gpsState.SatellitesTotal.ToString();
            satsUsed.Text = gpsState.SatellitesUsed.ToString();

            countText.Text = count.ToString();
        }
    }
}
