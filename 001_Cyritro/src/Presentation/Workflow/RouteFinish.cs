/*
 * Shows a completion screen for the route workflow, then switches to the current route view after
 * a 5 second wait. The wait starts in OnStart. The switch only happens if the fragment is still
 * between OnResume and OnPause when the wait ends. Navigating away during the wait therefore
 * cancels the switch.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Cyritro.Presentation.Workflow;
using Cyritro.Service.Workflow.Data;
using Cyritro.Views;
using Cyritro.Workflow;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.Workflow
{
    public class RouteFinish : WorkflowBaseView
    {
        public RouteFinish() : base(WorkflowViewId.RouteFinish, nameof(RouteFinish))
        {
            DelayFinish = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            Activity.Title = GetString(Resource.String.routeSearch);
            return inflater.Inflate(Resource.Layout.RouteFinishView, container, false);
        }

        public override void OnStart()
        {
            base.OnStart();
            TransitionClose();
        }

        /// <summary>
        /// Set in OnResume and cleared in OnPause; TransitionClose reads it once, after its delay.
        /// </summary>
        bool isActivityVisible;

        public override void OnResume()
        {
            base.OnResume();
            isActivityVisible = true;
        }

        public override void OnPause()
        {
            base.OnPause();
            isActivityVisible = false;
        }

        /// <summary>
        /// async void, so OnStart does not wait for it. Each OnStart starts its own independent
        /// 5000 ms timer.
        /// </summary>
        public async void TransitionClose()
        {
            await Task.Delay(5000);
            if (isActivityVisible)
            {
                jd.ShowView(WorkflowViewId.CurrentRouteView);
            }
        }
    }
}
