/*
 * Two confirmation screens built on BaseTwoButtonRouteConfirmation: one abandons the active route
 * and the other declines a candidate route. Each takes its layout from the base, fills the
 * location and stop-count text views, and adds a red-button handler that updates WorkflowService
 * before calling Finish. The abandon screen reads the first stop's location and the stop count
 * from ActiveRoute, shows "--" when no route is active, and relabels both buttons; the decline
 * screen always shows "--".
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Presentation.Workflow
{
    public class RouteAbandonConfirmation : BaseTwoButtonRouteConfirmation
    {
        const string TAG = "RouteAbandonConfirmation";

        private View rootView;

        public RouteAbandonConfirmation()
            : base(337, TAG)
        {
            DelayFinish = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base builds the layout; it is kept here so that SetScreenItems can find the two
            // text views in it.
            rootView = base.OnCreateView(inflater, container, savedInstanceState);

            var wr = ActiveRoute;
            var Location = (wr == null) ? "--" : wr.GetStop(0).StopLocation;
            var Count = (wr == null) ? "--" : wr.StopList.Count.ToString();

            SetScreenItems(Location, Count);

            // Replace the button text
            redButton.Text = Application.Context.GetString(Resource.String.ccinspection_no);
            greenButton.Text = Application.Context.GetString(Resource.String.ccinspection_yes);

            // Override click actions
            redButton.Click += (a, b) =>
            {
                WorkflowService.SetActiveRouteAbandon(EventStatus.RouteRejected);

                Finish();
            };

            return rootView;
        }

        private void SetScreenItems(string StopLocation, string Count)
        {
            rootView.FindViewById<TextView>(Resource.Id.newRouteLocation).Text = StopLocation;
            rootView.FindViewById<TextView>(Resource.Id.newRouteCount).Text = Count;
        }
    }

    public class RouteDeclineConfirmation : BaseTwoButtonRouteConfirmation
    {
        const string TAG = "RouteDeclineConfirmation";

        private View rootView;

        public RouteDeclineConfirmation()
            : base(336, TAG)
        {
            DelayFinish = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            rootView = base.OnCreateView(inflater, container, savedInstanceState);

            // This screen reads no route data, so both fields always show the placeholder.
            var Location = "--";
            var Count = "--";

            SetScreenItems(Location, Count);

            // Added with +=, like the abandon screen's handler; on a click, the candidate route is
            // marked rejected, then the screen finishes.
            redButton.Click += (a, b) =>
            {
                WorkflowService.SetCandidateRouteRejected();

                Finish();
            };

            return rootView;
        }

        private void SetScreenItems(string StopLocation, string Count)
        {
            rootView.FindViewById<TextView>(Resource.Id.newRouteLocation).Text = StopLocation;
            rootView.FindViewById<TextView>(Resource.Id.newRouteCount).Text = Count;
        }
    }
}
