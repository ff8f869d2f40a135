/*
 * Base fragment for the route workflow screens. It looks up the RpmPlugin named "Rpm" to reach the
 * WorkflowService and active route. It adds the workflow options menu, which routes to the active
 * route's current task, route search or the planner. It registers a receiver for the
 * "rpm.auto.close" broadcast. That receiver finishes only views with DelayFinish set and can then
 * show the view id carried in the intent. GetShortenedRouteName caps route names for display.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation;
using Cyritro.Presentation.RPM;
using Cyritro.Views;
using Cyritro.Workflow;
using Evteza;
using Evteza.RunTime;
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Presentation.Workflow
{
    public class WorkflowBaseView : BaseFragment
    {
        const int MAX_TEXT_LENGTH = 16;
        readonly RpmPlugin plugin;

        public WorkflowBaseView(int viewId, string viewName) : base(viewId, viewName)
        {
            IsTopLevel = false;
            // WorkflowService and the auto-close receiver both go through this plugin reference.
            plugin = EngineContext.Engine.FindPlugin<RpmPlugin>("Rpm");
            intentReceiver = new UpdateReceiver(this);
        }

        /// <summary>
        /// The filter exposed to the base fragment contains the single action "rpm.auto.close",
        /// which the UpdateReceiver handles.
        /// </summary>
        protected override IntentFilter RegisterFilter
        {
            get
            {
                var filter = new IntentFilter();
                filter.AddAction("rpm.auto.close");
                return filter;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Set before base.OnCreate so the fragment is already marked as contributing menu
            // items.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // The workflow menu is inflated only if its item is not already present. This keeps
            // several workflow fragments from adding duplicate items to the same menu.
            var workflowMenuIcon = menu.FindItem(Resource.Id.menu_workflow);
            if (workflowMenuIcon == null)
            {
                inflater.Inflate(Resource.Menu.workflow_menu_option, menu);
            }
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // The workflow menu group is hidden every time the menu is prepared.
            SetGroupMenuVisibility(menu, Resource.Id.group_workflow_menu, false);
            base.OnPrepareOptionsMenu(menu);
        }

        public void SetGroupMenuVisibility(IMenu menu, int groupId, bool setVisible)
        {
            menu.SetGroupVisible(groupId, setVisible);
        }

        public override bool OnOptionsItemSelected(IMenuItem menuItem)
        {
            if (Activity != null)
            {
                KeypadHelper.ShowSoftKeyboard(Activity, false);
            }

            switch (menuItem.ItemId)
            {
                case Resource.Id.menu_workflow:


                    // With no activated route header the status is treated as None. That falls
                    // through the switch, leaves viewToShow at -1, and shows the "no routes"
                    // toast.
                    var actRoute = plugin.WorkflowService.ActivatedRouteHeader;
                    EventStatus routeStatus = (actRoute == null) ? EventStatus.None : actRoute.EventStatus;
                    int viewToShow = -1;

                    Bundle args = new Bundle();

                    switch (routeStatus)
                    {
                        case EventStatus.RouteStarted:
                            // A started route with no active route object sends the driver to
                            // route search. Otherwise the workflow menu opens at the route-start
                            // task, passed as taskIndexByGuid in the "B" format.
                            viewToShow = (ActiveRoute == null) ? WorkflowViewId.RouteSearchView : WorkflowViewId.WorkflowMenuView;
                            if (ActiveRoute != null) args.PutString("taskIndexByGuid", ActiveRoute.GetStopTaskId(routeStatus).ToString("B"));
                            break;
                        case EventStatus.RouteActivated:
                            // For an activated route, the task comes from the displayed stop's
                            // status. A stop status of None falls back to RouteActivated. With no
                            // active route, viewToShow stays -1.
                            if (ActiveRoute != null)
                            {
                                viewToShow = WorkflowViewId.WorkflowTasksMenuView;
                                EventStatus es = ActiveRoute.GetDisplayedStop().EventStatus;
                                if (es == EventStatus.None) es = EventStatus.RouteActivated;
                                var taskId = ActiveRoute.GetStopTaskId(es);
                                args.PutString("taskIndexByGuid", taskId.ToString("B"));
                            }
                            break;
                    }

                    if (-1 == viewToShow)
                    {
                        Toast.MakeText(Android.App.Application.Context, Resource.String.noRoutes, ToastLength.Short).Show();
                    }
                    else
                    {
                        jd.ShowView(viewToShow, args);
                    }
                    break;

                case Resource.Id.menu_workflow_search:
                    jd.ShowView(WorkflowViewId.RouteSearchView);
                    break;

                case Resource.Id.routePlanner:
                    jd.ShowView(WorkflowViewId.RoutePlanner);
                    break;

                default:
                    break;
            }



            // The base handler runs for every item, including the ones handled above.
            return base.OnOptionsItemSelected(menuItem);
        }


        /// <summary>
        /// Receives the auto-close broadcast for one view. Views with DelayFinish false ignore it.
        /// Otherwise the view is finished, and a positive or zero "id" extra is then shown through
        /// the plugin's view manager. A missing extra defaults to -1 and shows nothing.
        /// </summary>
        public class UpdateReceiver : BroadcastReceiver
        {
            WorkflowBaseView view;

            public UpdateReceiver(WorkflowBaseView view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                if (view.DelayFinish)
                {
                    view.Finish();
                    int id = intent.GetIntExtra("id", -1);
                    if (id != -1)
                    {
                        view.plugin.viewManager.ShowView(id, null);
                    }
                }
            }
        }

        /// <summary>
        /// True only when there is no active route and this view is a RouteStartView,
        /// ManualTasksMenuView, ManualTaskView or StopViewWorkflow. Reading the property finishes
        /// the view in that case.
        /// </summary>
        protected bool RouteRequired
        {
            get
            {
                bool rv = false;
                if (ActiveRoute == null)
                {
                    rv = this is RouteStartView ||
                                    this is ManualTasksMenuView ||
                                    this is ManualTaskView ||
                                    this is StopViewWorkflow;
                }
                if (rv) Finish();
                return rv;
            }
        }

        protected WorkflowService WorkflowService
        {
            get
            {
                return plugin.WorkflowService;
            }
        }

        protected WorkflowRoute ActiveRoute
        {
            get
            {
                return WorkflowService.ActiveRoute;
            }
        }

        public bool DelayFinish { get; set; }

        /// <summary>
        /// Names of 16 or more characters keep their first 16 and gain "...": a 20 character name
        /// becomes 19 characters, and a name of exactly 16 becomes 16 plus "...". Shorter names are
        /// returned unchanged.
        /// </summary>
        public static string GetShortenedRouteName(string text)
        {
            if (text.Length >= MAX_TEXT_LENGTH)
            {
                text = text.Substring(0, MAX_TEXT_LENGTH);
                text += "...";
            }

            return text;
        }
    }
}
