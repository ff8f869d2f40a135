/*
 * Base fragment for the RPM screens. It finds the "Rpm" plugin, exposes its RpmService and a chain
 * of shortcuts from the active route to the current stop, task and payload, and creates an
 * UpdateReceiver for the "rpm.auto.close" action. Screens outside an exclusion list get the RPM
 * options menu. The map group is hidden on every prepare, and logout is hidden when two or more
 * routes are loaded. Subclasses read RouteRequired at the start of OnCreateView so they finish
 * themselves when their screen needs a route or a started route that isn't there.
 * ConfirmAllStatusSet warns when any report entry has no value.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza.RunTime;

namespace Cyritro.Presentation.RPM
{
    public class RpmBaseView : BaseFragment
    {
        internal RpmPlugin plugin;

        public RpmBaseView(int viewId, string viewName):base(viewId, viewName)
        {
            IsTopLevel = false;
            // The plugin is looked up once, and every service and route property below reads
            // through this field.
            this.plugin = EngineContext.Engine.FindPlugin<RpmPlugin>("Rpm");
            // The receiver keeps a back-reference to this view so a broadcast can finish it and
            // open another view.
            this.intentReceiver = new UpdateReceiver(this);
        }

        protected override IntentFilter RegisterFilter
        {
            get
            {
                var filter = new IntentFilter();
                filter.AddAction("rpm.auto.close");
                return filter;
            }
        }

        bool RequiresOptionMenu
        {
            get 
            { 
                // Screens matched here get no rpm_menu_option entries. Every other subclass
                // inflates them.
                var requiresOptionMenu = !(this is RouteRequestView)
                    && !(this is RouteConfirmView)
                    && !(this is PayloadView) 
                    && !(this is PayloadViewGenEd)
                    && !(this is MultiTaskView)
                    && !(this is ManageRouteView);

                return requiresOptionMenu;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // HasOptionsMenu is set even for screens that inflate no menu, so OnPrepareOptionsMenu
            // still runs and hides the map group everywhere.
            HasOptionsMenu = true;
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            if(RequiresOptionMenu)
            {
                inflater.Inflate(Resource.Menu.rpm_menu_option, menu);
            }
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            SetGroupMenuVisibility( menu, Resource.Id.map_group, false );
            
            // Logout is hidden only on screens that inflate the RPM menu and only while two or
            // more routes are loaded. With one route it keeps its default visibility.
            if (RequiresOptionMenu && !(RpmService.Count < 2))
            {
                SetMenuVisibility( menu, Resource.Id.menu_logout, false );
            }
            base.OnPrepareOptionsMenu(menu);
        }

        void SetMenuVisibility( IMenu menu, int menuItemId, bool setVisible )
        {
            IMenuItem item = menu.FindItem(menuItemId);
            if (item == null) return;
            // Only a request to show an already visible item returns early. Hiding always calls
            // SetVisible(false). A missing item is ignored.
            if (setVisible && item.IsVisible) return;
            item.SetVisible(setVisible);
        }

        public void SetGroupMenuVisibility( IMenu menu, int groupId, bool setVisible )
        {
            menu.SetGroupVisible(groupId, setVisible);
        }

        public override bool OnOptionsItemSelected(IMenuItem menuItem)
        {
            switch (menuItem.ItemId)
            {
                case Resource.Id.menu_logout:
                    // With fewer than two routes, logout leads to the route request screen.
                    // Otherwise it leads to route management.
                    if(RpmService.Count < 2)
                        jd.ShowView(Evteza.RunTime.ViewId.RpmRouteRequest, null);
                    else
                        jd.ShowView(Evteza.RunTime.ViewId.RpmManageRoutes, null);
                    break;
                case Resource.Id.rpm_routes:
                    jd.ShowView(Evteza.RunTime.ViewId.RpmManageRoutes, null);
                    break;
            }
            // The base handler runs for every item, including the two handled here.
            return base.OnOptionsItemSelected(menuItem);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
           
        protected bool RouteRequired
        {
            get
            {
                bool routeRequired = false;

                if (ActiveRoute == null)
                {
                    //When we have no route to operate under and the view being loaded
                    //requires a route, go back to the previous view. This can happen on cold boot or when the route gets started 
                    //on Hosteller.
                    routeRequired = (
                        this is MultiTaskView
                        || this is PayloadView
                        || this is PayloadViewGenEd
                        || this is RouteCompleteView
                        || this is RouteSummaryView
                        || this is SafetyDeviceView
                        || this is StartViewGenEd) || this is StopView;
                }
                else if (!ActiveRoute.EquipmentConfirmed)
                {
                    //Similar to above, only here the given route hasn't been started from Hosteller yet.
                    routeRequired = (
                        this is MultiTaskView
                        || this is PayloadView
                        || this is PayloadViewGenEd
                        || this is RouteCompleteView
                        || this is RouteSummaryView) || this is StopView;
                }

                // The getter calls Finish, so reading it has a side effect. A caller must stop
                // building its view when it returns true. For example, a StopView with no active
                // route finishes, this returns true, and OnCreateView returns null.
                if (routeRequired)
                {
                    Finish();
                    return true;
                }

                return false;
            }
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        protected RpmService RpmService
        {
            get
            {
                return plugin.RpmService;
            }
        }

        protected Route ActiveRoute
        {
            get
            {
                return RpmService.ActiveRoute;
            }
        }

        protected Stop Stop
        {
            get
            {
                // Each shortcut yields null when the level above it is missing, so the chain runs
                // from route to stop to task.
                return (ActiveRoute == null) ? null : ActiveRoute.CurrentStop;
            }
        }

        protected Task Task
        {
            get
            {
                return (Stop == null) ? null : Stop.CurrentTask;
            }
        }

        protected Payload Payload
        {
            get
            {
                // Returns null when there is no current stop. Otherwise it returns the payload of
                // the stop's current task.
                return (Stop == null) ? null : Task.Payload;
            }
        }

        protected bool GenEd
        {
            get
            {
                return ActiveRoute != null && ActiveRoute.GenEd;
            }
        }

        public bool DelayFinish { get; set; }

        public class UpdateReceiver : BroadcastReceiver
        {
            private RpmBaseView view;

            public UpdateReceiver(RpmBaseView view)
            {
                this.view = view;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                // Views that leave DelayFinish false ignore the broadcast completely.
                if (view.DelayFinish)
                {
                    view.Finish();
                    // The optional "id" extra names the view to open after finishing. Its -1
                    // default means open nothing.
                    int showViewId = intent.GetIntExtra("id", -1);
                    if (showViewId != -1)
                    {
                        view.plugin.viewManager.ShowView(showViewId, null);
                    }
                }
            }
        }

        protected bool ConfirmAllStatusSet(System.Collections.Generic.List<ReportEntry> entrylist)
        {
            bool allSet = true;

            // Any null or empty value clears allSet. An empty list passes and shows no dialog.
            entrylist.ForEach(x =>
            {
                allSet &= !string.IsNullOrEmpty(x.value);
            });

            if (allSet) return true;

            string ok = Resources.GetString(Resource.String.OK_OK);
            System.Collections.Generic.List<string> buttonText = new System.Collections.Generic.List<string> { ok };
            string attendButtons = Resources.GetString(Resource.String.RPM_Title_Attention_Button);
            Color attentionColor = ThemeUtils.This.ColorTable.NegativeRed;
            string b = Resources.GetString(Resource.String.RPM_Title_StatusNotSet);
            var commonDialog = new CommonDialog(attendButtons, buttonText).
                AddContent(b, false).
                SetTitleBarBackground(attentionColor);
            // The warning dialog has no callback, and the method returns false immediately without
            // waiting for the user.
            commonDialog.ShowDialog(null);
            return false;
        }
    }
}
