/*
 * Lets the driver choose between the first two routes held by RpmService and start the selected
 * one. showRoute1 records whether index 0 is selected. Tapping the unselected route's layout calls
 * ToggleRoutes, which flips the flag, makes that route active, asks RpmMenu to show the current
 * route and redraws colours and indicators. The start button starts the active route without
 * equipment confirmation and moves to RouteStop.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Theme;
using Cyritro.Views;
using Android.Text.Method;
using Android.Graphics;
using Android.Content;

namespace Cyritro.Presentation.RPM
{
    internal class StartViewGenEd : RpmBaseView
    {
        private View rootView;
        private TextView route1TextView;
        private TextView route2TextView;
        private LinearLayout route1Layout;
        private LinearLayout route2Layout;
        private LinearLayout route1Indicator;
        private LinearLayout route2Indicator;
        private Button btnStartRoute;
        private const string TAG = "StartViewGenEd";
        /// <summary>
        /// True when the route at index 0 is the selected one.
        /// </summary>
        private bool showRoute1;
        public StartViewGenEd()
            : base((int)ViewIds.StartRouteIntro, TAG)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (RouteRequired)
                return null;
            base.OnCreateView(inflater, container, savedInstanceState);
            // Any active route other than index 0 counts as the second route.
            showRoute1 = ActiveRoute.Equals(RpmService[0]);
            Activity.Title = GetString(Resource.String.stop_view_task);
            rootView = inflater.Inflate(Resource.Layout.activity_start_view_gened, container, false);

            route1TextView = rootView.FindViewById<TextView>(Resource.Id.route1Text);
            route2TextView = rootView.FindViewById<TextView>(Resource.Id.route2Text);
            route1Layout = rootView.FindViewById<LinearLayout>(Resource.Id.route1Layout);
            route2Layout = rootView.FindViewById<LinearLayout>(Resource.Id.route2Layout);
            route1Indicator = rootView.FindViewById<LinearLayout>(Resource.Id.route1Indicator);
            route2Indicator = rootView.FindViewById<LinearLayout>(Resource.Id.route2Indicator);
            btnStartRoute = rootView.FindViewById<Button>(Resource.Id.btnStartRoute);
            InitButtons();
            RefreshView();
            return rootView;
        }

        void InitButtons()
        {
            btnStartRoute.Click += OnButtonStartRoute;
            route1Layout.Click += OnRoute1LayoutClick;
            route2Layout.Click += OnRoute2LayoutClick;

        }

        void ToggleRoutes()
        {
            showRoute1 =! showRoute1;
            // Maps the selection to index 0 or 1 and makes that route active, so later views read
            // the chosen route.
            RpmService.ActiveRoute = RpmService[showRoute1?0:1];
            // ShowCurrentRoute re-evaluates the view for the new active route, so it may leave
            // this intro for RouteStop or SafetyDeviceConfirm.
            plugin.RpmMenu.ShowCurrentRoute();
            RefreshView();
        }

        void OnRoute1LayoutClick(object sender, System.EventArgs e)
        {
            // Tapping the route that is already selected does nothing. Only a switch toggles.
            if (showRoute1) return;
            ToggleRoutes();
        }
        void OnRoute2LayoutClick(object sender, System.EventArgs e)
        {
            // Mirror of the route-1 check: toggles only when route 1 is currently selected.
            bool showRoute2 = !showRoute1;
            if (showRoute2) return;
            ToggleRoutes();
        }
        void OnButtonStartRoute(object sender, System.EventArgs e)
        {
            // Finishes first, then works on RpmService.This directly rather than the RpmService
            // member used elsewhere in this view.
            Finish();
            RpmService.This.ActiveRoute.Start();
            // False here versus true in SafetyDeviceView, where the equipment list was shown.
            RpmService.This.ActiveRoute.ConfirmEquipment(false);
            jd.ShowView((int)Service.ViewIds.RouteStop, null);
        }

        void RefreshView()
        {
            // Two routes are shown only when exactly two are held.
            bool bothRoutes = 2 == RpmService.Count;
            // Invisible rather than Gone, so the second slot keeps its space.
            route2Layout.Visibility = bothRoutes ? ViewStates.Visible : ViewStates.Invisible;
            route1TextView.Text = RpmService[0].NameShort;
            // Index 0 is always read, so at least one route is expected here.
            route2TextView.Text = bothRoutes ? RpmService[1].NameShort : string.Empty;

            Color colorSelectedRoute = ThemeUtils.This.ColorTable.TitleSubMenuTextColor;
            Color colorUnselectedRoute = ThemeUtils.This.ColorTable.TitleSubMenuDisabledTextColor;
            route1TextView.SetTextColor(showRoute1 ? colorSelectedRoute : colorUnselectedRoute);
            route2TextView.SetTextColor(showRoute1 ? colorUnselectedRoute : colorSelectedRoute);

            // With one route the first indicator stays hidden even while selected. For example,
            // Count 1 with showRoute1 true hides both indicators.
            route1Indicator.Visibility = showRoute1 && bothRoutes ? ViewStates.Visible : ViewStates.Invisible;
            route2Indicator.Visibility = showRoute1 ? ViewStates.Invisible : ViewStates.Visible;
        }
    }
}
