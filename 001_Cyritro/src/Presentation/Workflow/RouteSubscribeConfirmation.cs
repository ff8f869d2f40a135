/*
 * Confirms subscription to the route stored in WorkflowService.RouteSubscribeCandidate. The
 * candidate is set by the search result list. Accepting subscribes to the route and then removes
 * it from the cached search results, so the list no longer offers it. Cancel just closes the view.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.Workflow;
using Evteza;
using Cyritro.Workflow;

namespace Cyritro.Presentation.Workflow
{
    public class RouteSubscribeConfirmation : WorkflowBaseView
    {
        const string TAG = "RouteSubscribeConfirmation";

        public RouteSubscribeConfirmation() : base(WorkflowViewId.RouteSubscribeConfirmation, TAG)
        {
            DelayFinish = true;
        }

        Button acceptButton;
        Button cancelButton;
        View rootView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            Activity.Title = GetString (Resource.String.routeSearch);
            var wfs = WorkflowService;
            // Read once when the view is created; both handlers use this captured route.
            var rsc = wfs.RouteSubscribeCandidate;
            rootView = inflater.Inflate(Resource.Layout.RouteSubscribeConfirmation, container, false);
            rootView.FindViewById<TextView>(Resource.Id.routeName).Text = WorkflowBaseView.GetShortenedRouteName(rsc.CompositeId);

            acceptButton = rootView.FindViewById<Button>(Resource.Id.acceptNotificationButton);
            acceptButton.Click += (a, b) =>
            {
                wfs.SubscribeRoute(rsc);
                // Array.IndexOf finds the candidate's position. With Routes [A, B, C] and
                // candidate B, removeIndex is 1 and the filter keeps [A, C]. If the candidate is
                // absent, IndexOf gives -1, no index matches, and the array is copied unchanged.
                var removeIndex = Array.IndexOf(wfs.RouteSearchResponse.Routes, rsc);
                wfs.RouteSearchResponse.Routes = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(wfs.RouteSearchResponse.Routes, (source, index) => index != removeIndex));
                Finish();
            };

            cancelButton = rootView.FindViewById<Button>(Resource.Id.cancelNotificationButton);
            cancelButton.Click += (a, b) =>
            {
                Finish();
            };

            return rootView;
        }
    }
}
