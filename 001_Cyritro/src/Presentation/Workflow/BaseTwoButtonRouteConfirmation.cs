/*
 * Builds a route confirmation screen for a workflow step. It inflates the layout and fills the
 * route number, status and start time from the workflow service's current respond candidate. The
 * green button finishes the step, while the red button is only looked up and left for subclasses
 * to handle.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Workflow;
using System;

namespace Cyritro.Presentation.Workflow
{
    public abstract class BaseTwoButtonRouteConfirmation : WorkflowBaseView
    {
        private const string TAG = "BaseTwoButtonRouteConfirmation";

        /// <summary>
        /// These are protected so subclasses can attach handlers, and they stay null until
        /// OnCreateView has run.
        /// </summary>
        protected Button greenButton;
        protected Button redButton;
        private View rootView;

        public BaseTwoButtonRouteConfirmation(int viewId, string viewName)
            : base(viewId, viewName)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Activity.Title = GetString(Resource.String.route_confirmation_header);

            // Passing false leaves attaching the view to the host, which receives rootView as the
            // return value.
            rootView = inflater.Inflate(Resource.Layout.workflow_basic_route_confirmation, container, false);

            var rce = WorkflowService.RouteRespondCandidate;

            // When no candidate is set, the three text fields keep their layout defaults.
            if (rce != null)
            {
                rootView.FindViewById<TextView>(Resource.Id.routeConfirmationNumberText).Text = GetShortenedRouteName(rce.CompositeId);
                rootView.FindViewById<TextView>(Resource.Id.routeConfirmationStatusText).Text = rce.EventStatus.ToString();
                rootView.FindViewById<TextView>(Resource.Id.routeConfirmationDateTimeText).Text = rce.StartDateTime.ToString();
            }

            redButton = rootView.FindViewById<Button>(Resource.Id.rejectRouteButton);
            greenButton = rootView.FindViewById<Button>(Resource.Id.acknowledgeRouteButton);

            // Each call inflates a new layout, so this handler is attached once per view.
            greenButton.Click += (a, b) =>
            {
                Finish();
            };

            return rootView;
        }
    }
}
