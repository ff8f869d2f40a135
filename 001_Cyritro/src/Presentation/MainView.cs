/*
 * Home-screen fragment that shows the shared main menu as a grid and, on mobile devices, a
 * dashboard with driver and connection status. Once per process, the static constructor adds four
 * entries to the "main.menu" BaseMenu. Each MainView instance then points their Click handlers at
 * itself and shows the tracking and logs entries only in debug mode. OnCreateView builds the
 * adapter and grid, and OnActivityCreated inflates the dashboard layouts and passes them to
 * TinyDashboard and StatusDashboard. OnStart and OnStop switch the refresh timer on and off.
 * UpdateLayout rebuilds the grid on resume and on each broadcast UpdateReceiver gets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Evteza;
using Cyritro.Service.Driver;
using Cyritro.Service.NavAPI;

using Cyritro.Theme;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Cyritro;
using Cyritro.Service;
using Cyritro.Misc;


namespace Cyritro.Presentation
{        
    public class MainView : BaseFragment, AdapterView.IOnItemClickListener
    {        
        GridView gridView;
        LinearLayout dashboardLayout;
        MainMenuAdapter menuItemAdapter;
        LayoutInflater inflater;
        TinyDashboard tinyDashboard;
        StatusDashboard statusDashboard;
        DeviceInfo deviceInfo;
        /// <summary>
        /// Static and shared by every instance, so the menu items persist across fragment
        /// recreation.
        /// </summary>
        private static readonly BaseMenu mainMenu;

        static MainView()
        {
            mainMenu = ServiceContainer.GetService<BaseMenu>("main.menu");
            mainMenu.AddItem((int)MenuAction.MapView, Resource.String.WhereTo2, Resource.Drawable.menu_destination);            
            mainMenu.AddItem((int)MenuAction.RouteSearch, Resource.String.RouteSearch, Resource.Drawable.menu_route);
            mainMenu.AddItem((int)MenuAction.TrackingView, Resource.String.menu_tracking, Resource.Drawable.menu_account);
            mainMenu.AddItem((int)MenuAction.LogsView, Resource.String.logs, Resource.Drawable.menu_account);
        }

        public MainView() : 
            base((int)MenuAction.Main, "Home")
        {
            intentReceiver = new UpdateReceiver(this);
            deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            // Each constructor overwrites these handlers, so clicks always run against the most
            // recently constructed MainView.
            mainMenu[(int)MenuAction.RouteSearch].Click = (int arg1, object arg2) =>
            {
                // The route list is the workflow's; without workflow (V2) there is none to show.
                if (ServiceContainer.GetService<Cyritro.Workflow.WorkflowService>() != null)
                    this.jd.ShowView((int)MenuAction.OptRouteList, null);
            };
            mainMenu[(int)MenuAction.MapView].Click = (int arg1, object arg2) =>
                {
                    this.ShowMapPage();
                };
            mainMenu[(int)MenuAction.TrackingView].Click = (int arg1, object arg2) =>
            {
                this.jd.ShowView((int)MenuAction.TrackingView, null);
            };
            mainMenu[(int)MenuAction.LogsView].Click = (s, arg) =>
            {
                jd.ShowView((int)MenuAction.LogsView, null);
            };
            // Kept so SetDebugVisible can toggle the two debug-only entries.
            trackingButton = mainMenu[(int)MenuAction.TrackingView];
            logsButton = mainMenu[(int)MenuAction.LogsView];
            this.SetDebugVisible(deviceInfo.DebugMode);
        }

        private MenuItem trackingButton;
        private MenuItem logsButton;

        /// <summary>
        /// Builds a new filter on every read, holding the single action that should trigger
        /// UpdateLayout.
        /// </summary>
        protected override IntentFilter RegisterFilter
        {
            get
            {
                IntentFilter filter = new IntentFilter();
                filter.AddAction("notify.adapter.data.changed");
                return filter;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        int mThemeId = -1;
        /// <summary>
        /// Restored from saved state in OnActivityCreated; OnSaveInstanceState always writes it as
        /// true.
        /// </summary>
        bool isRotation = false;        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            this.inflater = inflater;            
            View view = inflater.Inflate(Resource.Layout.main_view, container, false);

            dashboardLayout = view.FindViewById<LinearLayout>(Resource.Id.dashboard_layout);
            gridView = view.FindViewById<GridView>(Resource.Id.grid_menu);
            mainMenu.Refresh();
            
            
            
            // The adapter reads mainMenu.Menu as it is after the Refresh above, which picks up
            // item visibility.
            menuItemAdapter = new MainMenuAdapter(base.Activity, Resource.Layout.menu_item_layout, mainMenu.Menu, mThemeId);            
            this.gridView.Adapter = menuItemAdapter;
            this.gridView.OnItemClickListener = this;
            SetGridViewNumColumns();
            this.Activity.Title = base.GetString(Resource.String.main);

            

            // Only mobile devices get the dashboards; elsewhere the layout is made Invisible, so
            // it still takes up its space.
            if (deviceInfo.IsMobile)
            {
                this.tinyDashboard = new TinyDashboard();
                this.statusDashboard = new StatusDashboard();
                // Runs on each timer tick and refreshes both the elapsed times and the connection
                // status.
                this.tinyDashboard.Action = () =>
                {
                    this.tinyDashboard.UpdateTime();
                    this.statusDashboard.Update();
                };
            }
            else
            {
                this.dashboardLayout.Visibility = ViewStates.Invisible;
            }

            return view;
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            SetGridViewNumColumns();
        }

        /// <summary>
        /// Uses 5 columns in landscape and 2 in any other orientation; it returns early if the view
        /// is not created yet.
        /// </summary>
        private void SetGridViewNumColumns()
        {
            if (this.gridView == null)
                return;

            var orientation = Resources.Configuration.Orientation;
            this.gridView.NumColumns = orientation == Android.Content.Res.Orientation.Landscape ? 5 : 2;
        }           

        public override void OnStart()
        {
            base.OnStart();
            if (this.tinyDashboard != null)
                this.tinyDashboard.Start = true;

            // Re-applied on every start, so a debug-mode change made while the fragment was
            // stopped becomes visible.
            SetDebugVisible(deviceInfo.DebugMode);
        }


        public override void OnResume()
        {
            base.OnResume();
            this.UpdateLayout();
        }

        public override void OnStop()
        {
            if (this.tinyDashboard != null)
                this.tinyDashboard.Start = false;
            base.OnStop();
        }       

        public override void OnDestroyView()
        {
            // statusDashboard is created together with tinyDashboard, so checking one covers both.
            if (this.tinyDashboard != null)
            {
                this.tinyDashboard.Dispose();
                this.statusDashboard.Dispose();
            }
            base.OnDestroyView();
        }

        /// <summary>
        /// The click goes through mainMenu.Click, which reaches the handlers assigned in the
        /// constructor.
        /// </summary>
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            var item = menuItemAdapter.GetItem(position);
            mainMenu.Click(Activity, item);
        }

        /// <summary>
        /// Builds a new adapter from the refreshed menu instead of reusing the old one; it expects
        /// OnCreateView to have set gridView already.
        /// </summary>
        public override void UpdateLayout()
        {
            mainMenu.Refresh();
            this.menuItemAdapter = new MainMenuAdapter(base.Activity, Resource.Layout.menu_item_layout, mainMenu.Menu, mThemeId);
            this.gridView.Adapter = menuItemAdapter;
            this.menuItemAdapter.NotifyDataSetChanged();
            if (this.tinyDashboard != null)
                this.tinyDashboard.UpdateTime();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The theme id is stored as well, but only isRotation is read back in
            // OnActivityCreated.
            outState.PutBoolean("isRotation", true);
            outState.PutInt("theme", mThemeId);
            base.OnSaveInstanceState(outState);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            if (savedInstanceState != null)
            {
              isRotation = savedInstanceState.GetBoolean("isRotation", false);
            }

            // Order matters: each dashboard's UpdateLayout looks up ids inside the views that were
            // just added, so the views are added before it runs.
            if (deviceInfo.IsMobile)
            {
                this.dashboardLayout.RemoveAllViews();
                var accountLayout = (RelativeLayout)this.inflater.Inflate(Resource.Layout.account_layout, null);
                var workingtimeLayout = (RelativeLayout)this.inflater.Inflate(Resource.Layout.working_time, null);
                this.dashboardLayout.AddView(accountLayout);
                this.dashboardLayout.AddView(workingtimeLayout);
                this.tinyDashboard.UpdateLayout(this.dashboardLayout);

                var statusboardLayout = (RelativeLayout)this.inflater.Inflate(Resource.Layout.driver_status, null);
                this.dashboardLayout.AddView(statusboardLayout);
                this.statusDashboard.UpdateLayout(this.dashboardLayout);
                this.View.Invalidate();
            }
        }

        /// <summary>
        /// With the built-in navigation a notice is shown instead; only a third-party navigation
        /// opens the map page.
        /// </summary>
        private void ShowMapPage()
        {
            INavigation nav = ServiceContainer.GetService<INavigation>();
            if (!nav.IsThirdParty)
            {
                ShowMessage();
            }
            else
                nav.ShowPage(ScreenCode.Map);
        }

        private void SetDebugVisible(bool visible)
        {
            this.trackingButton.Visible = visible;
            this.logsButton.Visible = visible;
            mainMenu.Refresh();
        }

        protected void ShowMessage()
        {
            // Only one notice exists at a time; the dialog callback clears the field, which lets a
            // later click show it again.
            if (this.notifyWindow != null)
                return;
            
            Context ctx = Application.Context;
            string notifyBody = ctx.GetString(Resource.String.PleaseGotoHome);
            string notifyHeader = ctx.GetString(Resource.String.WhereTo2);
            string okLabel = ctx.GetString(Resource.String.ok);

            // The dialog closes by itself after 10 seconds if the user does not dismiss it.
            this.notifyWindow = new CommonDialog(notifyHeader, new List<string>() { okLabel }) { AllowCloseDialog = true, AutoHideSeconds = 10 }.AddContent(notifyBody);            
            this.notifyWindow.ShowDialog(r =>
            {
                this.notifyWindow = null;
            });
        }

        CommonDialog notifyWindow = null;

        public class UpdateReceiver : BroadcastReceiver
        {
            MainView view;
            public UpdateReceiver(MainView view)
            {
                this.view = view;
            }

            /// <summary>
            /// Ignores the action and rebuilds the layout for every broadcast it gets.
            /// </summary>
            public override void OnReceive(Context context, Intent intent)
            {
                view.UpdateLayout();
            }
        }
    }

}
