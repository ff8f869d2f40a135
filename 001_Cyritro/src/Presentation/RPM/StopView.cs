/*
 * Shows one stop of the active route. The driver can page between stops, switch between two loaded
 * routes, open the address on a map and mark arrival. OnCreateView checks RouteRequired first,
 * then decides which route tab is active by comparing ActiveRoute with RpmService[0], binds the
 * widgets, wires the handlers and calls RefreshView. RefreshView rebuilds every label and
 * visibility from ActiveRoute, Stop, Task and Payload. The handlers change shared route state
 * (ActiveRoute, StopIndex, Stop.Arrived) and then either refresh or hand off to another view
 * through jd.ShowView. The showRoute1 flag has to match RpmService.ActiveRoute, and ToggleRoutes
 * changes both together.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Service.NavAPI;
using Cyritro.Service.RPM;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using Evteza.RunTime;

namespace Cyritro.Presentation.RPM
{
    class StopView : RpmBaseView
    {
        public StopView() : base(Evteza.RunTime.ViewId.RpmStop, TAG)
        {
        }

        const string TAG = "StopView";

        View rootView;

        LinearLayout btnPreviousStopLayout;
        LinearLayout btnNextStopLayout;
        LinearLayout statusLayout;
        LinearLayout equipmentLayout;
        LinearLayout plannedLayout;
        LinearLayout actualLayout;
        TextView btnPreviousStopLabel;
        TextView btnNextStopLabel;

        TextView waypointNameTitle;
        TextView waypointName;
        TextView statusText;
        TextView timeText;
        TextView addressText;
        TextView equipmentText;
        TextView plannedValueTitle;
        TextView plannedText;
        TextView actualText;
        TextView addressTitle;

        TextView route1TextView;
        TextView route2TextView;
        LinearLayout route1Layout;
        LinearLayout route2Layout;
        LinearLayout route1Indicator;
        LinearLayout route2Indicator;

        Button btnArrived;

        bool showRoute1;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The check runs before base.OnCreateView. When it returns true, the fragment has
            // already been finished, so no view is built.
            if(RouteRequired) return null;

            base.OnCreateView(inflater, container, savedInstanceState);
            // The first tab is active when the active route is route 0. In every other case the
            // second tab is treated as active.
            this.showRoute1 = ActiveRoute.Equals(RpmService[0]);
            // Every time this view is created, it clears the active route's end-of-trip editing
            // flag.
            ActiveRoute.EditingEndOfTripSummary = false;
            
            Activity.Title = GetString(Resource.String.RPM_Title_Stop);
            rootView = inflater.Inflate(Resource.Layout.RpmStop, container, false);

            route1TextView = rootView.FindViewById<TextView>(Resource.Id.route_1_text);
            route2TextView = rootView.FindViewById<TextView>(Resource.Id.route_2_text);

            route1Layout = rootView.FindViewById<LinearLayout>(Resource.Id.title_route_1_layout);
            route2Layout = rootView.FindViewById<LinearLayout>(Resource.Id.title_route_2_layout);

            route1Indicator = rootView.FindViewById<LinearLayout>(Resource.Id.title_route_ind_1_layout);
            route2Indicator = rootView.FindViewById<LinearLayout>(Resource.Id.title_route_ind_2_layout);

            btnArrived = rootView.FindViewById<Button>(Resource.Id.stop_list_view_set_arrived);

            statusLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_status_layout);
            equipmentLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_equipment_layout);
            plannedLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_planned_layout);
            actualLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_actual_layout);

            btnPreviousStopLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_button_previous_stop);
            btnPreviousStopLabel = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_previous_stop_detail);

            btnNextStopLayout = rootView.FindViewById<LinearLayout>(Resource.Id.stop_list_view_button_next_stop);
            btnNextStopLabel = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_next_stop_detail);

            waypointNameTitle = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_label_waypoint_name);
            waypointName = rootView.FindViewById<TextView>(Resource.Id.stop_view_label_name);
            statusText = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_label_status);
            timeText = rootView.FindViewById<TextView>(Resource.Id.stop_view_label_time);

            addressTitle = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_label_address);
            addressText = rootView.FindViewById<TextView>(Resource.Id.stop_view_label_address);
            // The underline marks the address as tappable; tapping it opens the map in
            // OnAddressTextTouched.
            addressText.PaintFlags = PaintFlags.UnderlineText;

            equipmentText = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_label_equipment);
            plannedValueTitle = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_planned_title);
            plannedText = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_planned);
            actualText = rootView.FindViewById<TextView>(Resource.Id.stop_list_view_actual);

            InitButtons();

            RefreshView();
            
            return rootView;
        }

        void InitButtons()
        {
            btnArrived.Click += OnButtonArrived;
            btnPreviousStopLayout.Click += OnButtonPreviousStop;
            btnNextStopLayout.Click += OnButtonNextStop;
            addressText.Click += OnAddressTextTouched;
            route1Layout.Click += OnRoute1LayoutClick;
            route2Layout.Click += OnRoute2LayoutClick;
        }

        void ToggleRoutes()
        {
            this.showRoute1 = !showRoute1;
                       
            // The flipped flag selects index 0 or 1. The menu is told to show the current route,
            // and then the whole view is redrawn for the new route.
            RpmService.ActiveRoute = RpmService[showRoute1 ? 0 : 1];

            plugin.RpmMenu.ShowCurrentRoute(true);
            
            RefreshView();
        }

        private void OnRoute1LayoutClick(object sender, EventArgs e)
        {
            // Tapping the tab that is already active does nothing, so the route only switches when
            // the other tab is tapped.
            if (this.showRoute1) return;

            ToggleRoutes();
        }
        
        private void OnRoute2LayoutClick(object sender, EventArgs e)
        {
            if (!showRoute1) return;

            ToggleRoutes();
        }

        private void OnAddressTextTouched(object sender, EventArgs e)
        {
            // Stops without coordinates ignore the tap.
            if (!Stop.HasLatLon) return;

            // The navigation service is looked up on the first tap and cached in the field. If it
            // is not registered, the tap does nothing and the lookup is tried again on the next
            // tap.
            if (navigation == null)
                navigation =
                    ServiceContainer.GetService<Cyritro.Service.NavAPI.INavigation>();

            if (navigation == null) return;

            RouteTo routeTo =
                new RouteTo()
                {
                    Latitude = Stop.Latitude,
                    Longitude = Stop.Longitude
                };

            navigation.ShowMap(
                routeTo,
                false);
        }



        INavigation navigation;

        void OnButtonPreviousStop(object sender, EventArgs e)
        {
            // There is no bound check here. RefreshView hides this button on the first stop, so
            // the index can't go below it.
            ActiveRoute.StopIndex--;
            RefreshView();
        }

        void OnButtonNextStop(object sender, EventArgs e)
        {
            // ShowRouteComplete is always asked first. The stop index advances only when it
            // returns false.
            bool completedOrFailed = ActiveRoute.ShowRouteComplete(jd);
            if (!completedOrFailed)
            {
                ActiveRoute.StopIndex++;
                RefreshView();
            }
        }

        void OnButtonArrived(object sender, EventArgs e)
        {
            // Arrived is set before dispatching on the stop variant, so the next screen and
            // CurrentStopStatus already see the stop as arrived.
            Stop.Arrived = true;

            switch (Stop.Variant)
            {
                case Stop.Variety.MultiTask:
                    jd.ShowView(Evteza.RunTime.ViewId.RpmMultiTask, null);
                    break;
                case Stop.Variety.SingleTask:
                case Stop.Variety.GeneralEd:
                    jd.ShowView(Evteza.RunTime.ViewId.RpmPayLoad, null);
                    break;
                case Stop.Variety.ZeroTask:
                    // A ZeroTask stop has nothing to collect. It departs at once and then either
                    // shows route completion on the last stop or advances through the same path as
                    // the next button.
                    Stop.Departed();
                    if (ActiveRoute.OnLastStop)
                    {
                        ActiveRoute.ShowRouteComplete(jd);
                    }
                    else
                    {
                        OnButtonNextStop(null, EventArgs.Empty);
                    }
                    break;
            }
        }

        void RefreshView()
        {
            // Two-route mode needs exactly two routes in the service.
            bool hasMultiRoutes = RpmService.Count.Equals(2);

            // Invisible rather than Gone keeps the second tab's space, so the title layout doesn't
            // shift between one and two routes.
            this.route2Layout.Visibility = hasMultiRoutes ? ViewStates.Visible : ViewStates.Invisible;

            route1TextView.Text = RpmService[0].NameShort;
            route2TextView.Text = hasMultiRoutes ? RpmService[1].NameShort : string.Empty;

            Color route1Color = showRoute1 ? ThemeUtils.This.ColorTable.TitleSubMenuTextColor : ThemeUtils.This.ColorTable.TitleSubMenuDisabledTextColor;
            Color route2Color = showRoute1 ? ThemeUtils.This.ColorTable.TitleSubMenuDisabledTextColor : ThemeUtils.This.ColorTable.TitleSubMenuTextColor;

            route1TextView.SetTextColor(route1Color);
            route2TextView.SetTextColor(route2Color);

            // The first route's indicator appears only in two-route mode. The second route's
            // indicator follows showRoute1 alone.
            bool showRoute1ShowingIndicator = showRoute1 && hasMultiRoutes;

            route1Indicator.Visibility = showRoute1ShowingIndicator ? ViewStates.Visible : ViewStates.Invisible;
            route2Indicator.Visibility = showRoute1 ? ViewStates.Invisible : ViewStates.Visible;

            waypointNameTitle.Text = Stop.NameLabel;
            plannedValueTitle.Text = Task.PlannedValueLabel;

            waypointName.Text = Stop.Name;
            timeText.Text = Stop.PlannedArrivalTimeText;
            addressTitle.Text = Stop.AddressLabel;
            addressText.Text = Stop.AddressText;

            // The status row shows only for stops that are not GenEd and have a non-empty status.
            bool isPayloadStop = !string.IsNullOrEmpty(CurrentStopStatus) && !GenEd;
            statusText.Text = CurrentStopStatus;
            statusLayout.Visibility = isPayloadStop ? ViewStates.Visible : ViewStates.Gone;

            // The equipment row is limited to SingleTask stops.
            bool isPayload = Stop.Variant.Equals (Stop.Variety.SingleTask);
            equipmentText.Text = Stop.Equipment;
            equipmentLayout.Visibility = isPayload ? ViewStates.Visible : ViewStates.Gone;
            
            // The actual text is set before ActualTextColor is read, because that colour compares
            // the two displayed strings.
            plannedText.Text = Task.PlannedValueText;
            actualText.Text = CurrentStopStatus;

            actualText.SetTextColor(ActualTextColor);

            // The planned and actual rows appear only on GenEd routes.
            plannedLayout.Visibility = GenEd ? ViewStates.Visible : ViewStates.Gone;
            actualLayout.Visibility = GenEd ? ViewStates.Visible : ViewStates.Gone;

            btnPreviousStopLayout.Visibility = ActiveRoute.OnFirstStop ?
                ViewStates.Invisible :
                ViewStates.Visible;

            // Before the last stop, the next button always shows. On the last stop of a route that
            // is not GenEd, it hides. On the last stop of a GenEd route, it shows only once the
            // payload has a state or reason text.
            bool criteriaNextButton = (!ActiveRoute.OnLastStop || GenEd) &&
                (!ActiveRoute.OnLastStop || !GenEd || !string.IsNullOrEmpty(Payload.StateOrReasonText));

            btnNextStopLayout.Visibility = !criteriaNextButton ?
                ViewStates.Invisible :
                ViewStates.Visible;

            // Labels are only written for visible buttons, so a hidden button keeps its earlier
            // text.
            if (btnPreviousStopLayout.Visibility == ViewStates.Visible)
                btnPreviousStopLabel.Text = PreviousStopDetail;
            if (btnNextStopLayout.Visibility == ViewStates.Visible)
                btnNextStopLabel.Text = NextStopDetail;
        }

        string PreviousStopDetail
        {
            get
            {
                return ActiveRoute.OnFirstStop ? string.Empty : GetString(Resource.String.RPM_Title_Previous_Stop);
            }
        }


        string CurrentStopStatus
        {
            get
            {
                switch (Stop.Variant)
                {
                    case Stop.Variety.SingleTask:
                    case Stop.Variety.GeneralEd:
                        return Payload.StateOrReasonText;
                    default:
                        // Stops without a payload show "Done" after arrival and nothing before.
                        return Stop.Arrived ? "Done" : string.Empty;
                }
            }
        }

        string NextStopDetail
        {
            get
            {
                // On the last stop, a GenEd route shows the "no more stops" text and any other
                // route shows nothing.
                if (ActiveRoute.OnLastStop) return GenEd ? Resources.GetString(Resource.String.RPM_Title_NoMoreStops) : string.Empty;

                Stop nextStop = ActiveRoute.NextStop;

                switch (nextStop.Variant)
                {
                    case Stop.Variety.SingleTask:
                        Payload nextPayload = nextStop.CurrentTask.Payload;
                        // A SingleTask next stop adds its payload state only once the payload is
                        // confirmed. For example, "Next: X - S" after confirmation and "Next: X"
                        // before.
                        return nextPayload.Confirmed ? string.Format("Next: {0} - {1}", nextStop.Name, nextPayload.StateOrReasonText) : string.Format("Next: {0}", nextStop.Name);
                    default:
                        return nextStop.Arrived ? string.Format("Next: {0} - Done", nextStop.Name) : string.Format("Next: {0}", nextStop.Name);
                }
            }
        }

        Color ActualTextColor
        {
            get
            {
                // The text is blue when the planned and actual strings match exactly and red
                // otherwise, including when one of them is empty.
                int actualTextColorId = plannedText.Text.Equals(actualText.Text) ? Resource.Color.rpmColorDeepSeaBlue : Resource.Color.rpmColorRedAlert;
                return Android.App.Application.Context.Resources.GetColor(actualTextColorId);
            }
        }
    }

    /// <summary>
    /// Carries the stop coordinates to INavigation.ShowMap. This view sets only Latitude and
    /// Longitude, leaving Valid false and RefNumber 0.
    /// </summary>
    class RouteTo : IRouteTo
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public bool Valid { get; set; }

        public int RefNumber { get; set; }

    }
}
