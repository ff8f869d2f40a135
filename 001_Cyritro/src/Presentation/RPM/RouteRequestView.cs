/*
 * Shows a form where the driver enters one or two route identifiers and an attendant PIN, then
 * sends a route request. OnCreateView inflates the layout, binds the widgets, wires the click
 * handlers and runs InitView, which either hides the first route row or sets the saved-route list
 * buttons by whether any routes are saved. A list button opens a dialog of saved routes and copies
 * the chosen one into its text box. The request button trims both boxes, sends them with the PIN
 * and shows a toast.
 */
using System;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Widget;
using Cyritro.Service;
using Cyritro.Presentation;
using Cyritro.Views;
using Cyritro.Service.RPM;
using System.Collections.Generic;
using Cyritro.Theme;
using Android.Views.InputMethods;
using Evteza.RunTime;

namespace Cyritro.Presentation.RPM
{
    public class RouteRequestView : RpmBaseView
    {
        /// <summary>
        /// Setting DelayFinish makes the base class's UpdateReceiver finish this view when the
        /// "rpm.auto.close" broadcast arrives.
        /// </summary>
        public RouteRequestView() : base(Evteza.RunTime.ViewId.RpmRouteRequest, TAG) { DelayFinish = true; }

        const string TAG = "RouteRequestView";
        View rootView;

        ImageView btnRoute1ShowList;
        ImageView btnRoute2ShowList;
        LinearLayout route1Combo;

        Button btnRequest;

        TextView driverNameText;
        TextView route1Title;
        EditText route1Text;
        EditText route2Text;
        EditText attendantPin;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Activity.Title = GetString(Resource.String.RPM_Title_RouteRequest);
            rootView = inflater.Inflate(Resource.Layout.RpmRouteRequest, container, false);

            btnRoute1ShowList = rootView.FindViewById<ImageView>(Resource.Id.route_request_route1_show_list);
            btnRoute2ShowList = rootView.FindViewById<ImageView>(Resource.Id.route_request_route2_show_list);
            btnRequest = rootView.FindViewById<Button>(Resource.Id.route_request_request_button);

            // The click handlers read route1Text and route2Text, which are bound a few lines
            // later. This works because no click can fire before OnCreateView returns.
            InitButtons();

            driverNameText = rootView.FindViewById<TextView>(Resource.Id.route_request_driver_number);
            route1Text = rootView.FindViewById<EditText>(Resource.Id.route_request_route_1_text);
            route2Text = rootView.FindViewById<EditText>(Resource.Id.route_request_route_2_text);
            attendantPin = rootView.FindViewById<EditText>(Resource.Id.edit_text_attendant_pin);

            route1Combo = rootView.FindViewById<LinearLayout>(Resource.Id.route_request_route1_combo);
            route1Title = rootView.FindViewById<TextView>(Resource.Id.route_request_route1_title);
            
            driverNameText.Text = RpmService.DriverName;

            route1Text.ImeOptions = ImeAction.Done;
            route2Text.ImeOptions = ImeAction.Done;

            InitView();

            return rootView;
        }

        void InitView()
        {
            // With exactly one route loaded, the first route's title and combo are removed from
            // the layout. The list buttons then keep their layout defaults.
            if (RpmService.Count.Equals(1)) //only show one route
            {
                route1Title.Visibility = ViewStates.Gone;
                route1Combo.Visibility = ViewStates.Gone;
            }
            else
            {
                // When no routes are saved, both list buttons are Gone, so the dialog is never
                // opened with an empty list.
                btnRoute1ShowList.Visibility = RpmService.RouteConfig.SavedRoutes.Count().Equals(0) ? ViewStates.Gone : ViewStates.Visible;
                btnRoute2ShowList.Visibility = RpmService.RouteConfig.SavedRoutes.Count().Equals(0) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        void OpenDropDownMenu(Action<string> selected)
        {
            string cancel = Resources.GetString (Resource.String.RPM_Title_Cancel);
            string ok = Resources.GetString (Resource.String.OK_OK);
            List<string> buttonText = new List<string> { cancel, ok };
            var color = ThemeUtils.This.ColorTable.AffirmGreen;
            string navigationPromptString = Activity.GetString(Resource.String.RPM_Title_SelectRoute);
            // The saved routes are copied and then reversed, so the last saved route is listed
            // first. The same reversed list is indexed by SelectedIndex. For example, saved [A, B,
            // C] is shown as [C, B, A], and index 0 yields C.
            var savedRoutes = RpmService.RouteConfig.SavedRoutes.ToList();
            savedRoutes.Reverse();
            CommonDialog dialog = new CommonDialog(navigationPromptString, buttonText)
                .AddListView(savedRoutes)
                .SetTitleBarBackground(color)
            ;

            dialog.ShowDialog(( r => {
                    // Only the OK button, matched by its localized text, applies the selection.
                    // Cancel leaves the text box unchanged.
                    if(r.ButtonResult.Equals(ok))
                {
                    int selectIndex = r.SelectedIndex;
                    string route = savedRoutes[selectIndex];
                    selected(route);
                }
                } ));
        }

        void InitButtons()
        {
            btnRoute1ShowList.Click += (object a, EventArgs b) => OpenDropDownMenu(t => route1Text.Text = t);
            btnRoute2ShowList.Click += (object a, EventArgs b) => OpenDropDownMenu(t => route2Text.Text = t);
            btnRequest.Click += (object a, EventArgs b) =>
            {
                string route1 = route1Text.Text.Trim();
                string route2 = route2Text.Text.Trim();

                // A request needs at least one non-blank route after trimming. For example, "  "
                // and "12" sends "" and "12". The PIN is not checked and may be empty.
                if (string.IsNullOrEmpty(route1) && string.IsNullOrEmpty(route2)) return;

                RouteRequest.This.SendRouteHeaderRequest(attendantPin.Text.Trim(), route1, route2);
                // The toast is shown as soon as SendRouteHeaderRequest returns, whatever the reply
                // turns out to be.
                Android.Widget.Toast toast = PopupToast.MakeText(Android.App.Application.Context, GetString(Resource.String.RPM_Title_RouteRequested), GetString(Resource.String.RPM_Title_RouteRequested_Text), ToastLength.Long);
                toast.Show();
            };
        }
    }
}
