/*
 * Tells the user the active route is complete, showing its short name in two formatted messages.
 * On OK it closes the screen, finishes the route and lets the route menu decide which view comes
 * next. Without an active route it shows no page.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;


using Cyritro.Presentation;
using Cyritro.Service.RPM;
using Cyritro.Service.ELD;
using Cyritro.Service;
using String = System.String;
using RPM = Cyritro.Presentation.RPM;
using Cyritro.Views;

namespace Cyritro.Presentation.RPM
{
    class RouteCompleteView : RpmBaseView
    {
        private const string TAG = "RouteCompleteView";

        View   rootView;
        Button btnOk;
        TextView routeNameText;
        TextView routeIsCompleteText;

        public RouteCompleteView()
            : base(317, "RouteCompleteView")
        {
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater,
                                                                        Android.Views.ViewGroup container,
                                                                        Android.OS.Bundle savedInstanceState)
        {
            if (RouteRequired) return null;   // if no route, return disabled page

            base.OnCreateView(inflater, container, savedInstanceState);

            this.Activity.Title = GetString(Resource.String.rpm_title_current_route);
            this.rootView = inflater.Inflate(Resource.Layout.rpm_route_complete, container, false);
            this.btnOk = rootView.FindViewById<Button>(Resource.Id.buttonOk);
            this.routeNameText = rootView.FindViewById<TextView>(Resource.Id.routeCompleteRoute);
            // Both texts format the same short name, each into a different localized pattern.
            routeNameText.Text = string.Format (GetString (Resource.String.rpm_routes_complete_title_fmt), ActiveRoute.NameShort);
            this.routeIsCompleteText = rootView.FindViewById<TextView>(Resource.Id.routeComplete);
            routeIsCompleteText.Text = string.Format (GetString (Resource.String.rpm_routes_complete_one_route_fmt), ActiveRoute.NameShort);

            InitButtons();

            return rootView;
        }

        private void InitButtons()
        {
            // Order matters here. The route is finished before ShowCurrentRoute is asked for the
            // next view id, so that call already sees the route as finished. The returned id is
            // then shown asynchronously.
            btnOk.Click += (a, b) =>
            {
                Finish();
                ActiveRoute.Finish();
                var hook = (RpmPlugin)plugin;
                int viewToShow = hook.RpmMenu.ShowCurrentRoute (false);
                hook.RpmMenu.ShowViewAsynchronously (viewToShow);
            };
        }
    }
}
