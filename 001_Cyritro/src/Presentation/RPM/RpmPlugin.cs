/*
 * Switches the RPM feature between disabled, V1 and V2, and drives the V1 route menu. RpmPlugin
 * registers the route views and two main-menu items. It reads the "enabled" value from rpm.txt and
 * from SM.50 messages. The Enabled setter creates or tears down RpmMenu (V1) or starts
 * WorkflowService with WorkflowMenu (V2). It then raises the "rpm.enabled" popup, whose handler
 * shows the matching menu item. RpmMenu gates the V1 button on login and modem state. It reacts to
 * route popups and to login, driver-name and modem events, and Unregister detaches all of these.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.Res;
using Java.Lang;
using Cyritro.Presentation.Workflow;
using Cyritro.Service;
using Cyritro.Service.RPM;
using Cyritro.UI.Extensions;
using Cyritro.Views;
using Cyritro.Workflow;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;
using Application = Android.App.Application;
using Exception = System.Exception;

namespace Cyritro.Presentation.RPM {
    /// <summary>
    /// V1 menu logic. It is created when Enabled becomes V1_Enabled and unregistered when leaving
    /// V1.
    /// </summary>
    public class RpmMenu
    {
        public IPopupService PopupService { get; private set; }
        private IViewManager viewManager;
        private readonly MenuItem rpmButton;
        private RpmPlugin rpmPlugin;
        /// <summary>
        /// Internal keys for Click. OnClick only passes RpmRequest.
        /// </summary>
        private const int RpmActive  = 1;
        private const int RpmRequest = 2;
        private const int RpmManage  = 3;

        public RpmMenu(RpmPlugin rpmPlugin)
        {
            this.rpmPlugin = rpmPlugin;
            rpmButton      = rpmPlugin.rpmButton;
            // Assigning with = replaces any earlier click handler on the plugin's menu item
            // instead of adding another.
            rpmButton.Click = OnClick;
            viewManager     = ServiceContainer.GetService<IViewManager>();
            PopupService    = ServiceContainer.GetService<IPopupService>();
            // These popup keys must match the strings removed in Unregister, or the handlers stay
            // attached.
            PopupService.Add<RouteHeader>($"rpm.route.header.response",OnRpmRouteHeader);
            PopupService.Add<RouteResponse>($"rpm.route.confirmation",ConfirmRouteResponse);
            PopupService.Add<int>($"rpm.route.cancelled", (i) => CloseRouteUi());
            PopupService.Add<string>($"rpm.notification", s => ShowNotification(s));
            RpmService.This.LoginState.StateChanged += OnLoginStateChanged;
            RpmService.This.DriverNameState.StateChanged += OnDriverNameStateChanged;
            EnvMessage.This.ModemStateChanged += OnEnvMessageModemStateChanged;
            Logger.Debug(this, "RPM: AfterStart() -- set SideMenu true");
        }
        private void OnClick(int key, object context)
        {
            switch (key)
            {
                case (int) MenuItemIds.RpmMenuButton:
                    // The route menu opens only when logged in with a non-empty driver name and
                    // the modem is Online. Otherwise a dialog explains which condition failed.
                    if (!RpmService.This.LoginState.Value || string.IsNullOrEmpty(RpmService.This.DriverName))
                    {
                        ShowDialog(context as Android.Content.Context,Resource.String.must_be_logged_in);
                    }
                    else if (EnvMessage.This.Modem != EnvMessage.ModemState.Online)
                    {
                        ShowDialog(context as Android.Content.Context, Resource.String.must_not_be_shipping);
                    }
                    else
                        Click(RpmRequest);
                    break;
            }
        }
        void ShowDialog(Android.Content.Context context,int stringId)
        {
            Resources resources = context.Resources;
            string  ok = resources.GetString(Resource.String.ok);
            List<string>  buttons              = new List<string>{ok };
            string  text               = resources.GetString(Resource.String.rpm_menu_title);
            Android.Graphics.Color color  = Theme.ThemeUtils.This.ColorTable.AffirmGreen;
            string s = resources.GetString(stringId);
            var commonDialog =
                new CommonDialog(text, buttons).AddContent(s, false, -1)
                    .SetTitleBarBackground(color);
            commonDialog.ShowDialog();
        }                 
	    void Click(int key)
        {
            switch (key)
            {
                case RpmActive:
                    ShowCurrentRoute();
                    break;
                case RpmRequest:
                    if (RpmService.This.Count > 0)
                        // we already have a route, so show what we have
                        ShowCurrentRoute();
                    else
                        viewManager.ShowView((int) ViewIds.RouteRequest, null);
                    break;
                case RpmManage:
                    viewManager.ShowView((int) ViewIds.RpmManage, null);
                    break;
            }
        }
        public void ShowViewAsynchronously(int viewId)
        {
            // -1 is the "no view" result of ShowCurrentRoute, so nothing is posted for it.
            if (-1 == viewId)
                return;
            // The ShowView call is posted through UIThreadRunnable instead of being made directly
            // from the state-change handler.
            UIThreadRunnable.Post(new Runnable(() => viewManager.ShowView(viewId, null)));
        }
        /// <summary>
        /// Picks the view for the active route. No route gives -1. Equipment confirmed gives
        /// RouteStop. Otherwise it gives StartRouteIntro when the safety check can be skipped, else
        /// SafetyDeviceConfirm. Passing show=false returns the id without showing it.
        /// </summary>
        public int ShowCurrentRoute(bool show =true)
        {
            int viewId = -1;
            if (RpmService.This.ActiveRoute != null)
            {
                if (RpmService.This.ActiveRoute.EquipmentConfirmed)
                {
                    viewId = (int) ViewIds.RouteStop;
                }
                else  
                  viewId  = RpmService.This.ActiveRoute.CanSkipSafetyDeviceConfirmation ? (int)ViewIds.StartRouteIntro : (int) ViewIds.SafetyDeviceConfirm;
            }
            
            if (show && viewId !=-1)
                viewManager.ShowView(viewId, null);
            return viewId;
        }
       
        void ShowViewWithDelayedClose(int viewId = -1)
        {
            // Broadcasts the RpmAutoClose action with the view id as the "id" extra. The default
            // is -1.
            var closeIntent = new Android.Content.Intent(RpmPlugin.RpmAutoClose);
            closeIntent.PutExtra("id", viewId);
            rpmPlugin.application.SendBroadcast(closeIntent);
        }

        void OnRpmRouteHeader(RouteHeader routeHeader)
        {
            // The header is stored on RpmService before the broadcast that names RouteConfirm is
            // sent.
            RpmService.This.RouteHeader = routeHeader;
            ShowViewWithDelayedClose((int) ViewIds.RouteConfirm);
        }
        void ConfirmRouteResponse(RouteResponse routeResponse)
        {
            // Short-circuit order guards the index: a null response or an empty array goes to the
            // else branch instead of reading element 0.
            if (null!=routeResponse && routeResponse.ResponseArray.Length>0 && routeResponse.ResponseArray[0].Assigned)   //Confirm
            {
                //Close route  RequestView  
                if (viewManager.ViewId ==(int)ViewIds.RouteRequest)
                {
                    // Only the route request view is closed. Any other view stays on screen.
                    viewManager.ShowHome();
                }
            }
            else
            {
                // The id is computed without showing it and may be -1 when no route is active.
                int viewId = ShowCurrentRoute(false);
                ShowViewWithDelayedClose(viewId);
            }
        }
        void CloseRouteUi()
        {
            // Relies on the numeric order of ViewIds: any id from RouteRequest through
            // StartRouteIntro counts as route UI.
            if (viewManager.ViewId >= (int)ViewIds.RouteRequest && viewManager.ViewId <= (int)ViewIds.StartRouteIntro)
            {
                viewManager.ShowHome();
            }
        }

        public void ShowNotification(string text)
        {
            string ok    = Application.Context.GetString(Resource.String.ok);
            List<string>  buttons = new List<string>{ok};
            string title = Application.Context.Resources.GetString(Resource.String.rpm_notification_title);
            Android.Graphics.Color color  = Theme.ThemeUtils.This.ColorTable.AffirmGreen;
            var commonDialog =  new CommonDialog(title, buttons).AddContent(text, false, -1).SetTitleBarBackground(color);
            commonDialog.ShowDialog();
        }
        private void OnEnvMessageModemStateChanged(EnvMessage.ModemState modemState)
        {
            // Leaving Online closes route UI, the same condition that blocks opening the menu in
            // OnClick.
            if (modemState != EnvMessage.ModemState.Online)
                CloseRouteUi();

        }
        private void OnDriverNameStateChanged(string obj)
        {
            HandleLoginChange();
        }
        private void OnLoginStateChanged(bool state)
        {
            HandleLoginChange();
        }

        /// <summary>
        /// Both login events land here. Logged in with a driver name shows the request view. A
        /// logout, or a login with an empty name, abandons all routes.
        /// </summary>
        private void HandleLoginChange()
        {
            //refresh the view on login 
            if (RpmService.This.LoginState.Value && !string.IsNullOrEmpty(RpmService.This.DriverName))
            {
               ShowViewAsynchronously((int)ViewIds.RouteRequest);
            }
            else
            {
               RpmService.This.AbandonAll();
            }

        }

        public void ProcessEndOfTripSubmit(Dictionary<long, PayloadStatus> initial, Dictionary<long, PayloadStatus> final)
        {
            // Both status maps are sent before the completion view is shown.
            Cyritro.Service.RPM.OutboundEvent.This.SendMultiStatusMessage(initial, final);
            viewManager.ShowView((int)ViewIds.RouteComplete, null);
        }

        public void Unregister()
        {
            PopupService.Remove("rpm.route.header.response");
            PopupService.Remove("rpm.route.confirmation");
            PopupService.Remove("rpm.route.cancelled");
            PopupService.Remove("rpm.notification");
            RpmService.This.LoginState.StateChanged -= OnLoginStateChanged;
             RpmService.This.DriverNameState.StateChanged -= OnDriverNameStateChanged;
        EnvMessage.This.ModemStateChanged -= OnEnvMessageModemStateChanged;
        }
    }

    /// <summary>
    /// Plugin entry point. Build adds RpmService to the container, and Start loads settings and
    /// applies Enabled.
    /// </summary>
    public class RpmPlugin : CyritroPlugin
    {
        /// <summary>
        /// These integers are the values stored under "enabled", read from SM.50 field 5 and
        /// carried by the rpm.enabled popup.
        /// </summary>
        public enum EnabledEnum
        {
            Disabled    = 0,
            V1_Enabled  = 1,
            V2_Enabled  = 2
        }

        public RpmMenu RpmMenu
        {
            get { return rpmMenu; }
        }

        public WorkflowService WorkflowService { get; private set; }
        public RpmService RpmService { get; private set; }
        public RpmTheme Theme { get; private set; }

        public RpmPlugin()
            : base(PluginName)
        {
            Theme       = new RpmTheme();
            viewManager = ServiceContainer.GetService<ViewManager>();
            viewManager.Add((int) ViewIds.ManualTaskMenu,  i => new ManualTasksMenuView());
            viewManager.Add((int) ViewIds.ManualTaskView,  i => new ManualTaskView());
            viewManager.Add((int) ViewIds.StopViewWorkflow, i => new StopViewWorkflow());
            viewManager.Add((int)ViewIds.StartRouteIntroWorkflow, i => new RouteStartView());
            viewManager.Add((int)ViewIds.RouteActivate, i => new RouteActivateView());
            viewManager.Add((int)ViewIds.RouteRequestWorkflow, i => new RouteRequestWorkflowView());
            viewManager.Add((int) ViewIds.RouteRequest, i => new RouteRequestView());
            viewManager.Add((int) ViewIds.RouteConfirm, i => new RouteConfirmView());
            viewManager.Add((int) ViewIds.RpmManage, i => new ManageRouteView());
            viewManager.Add((int) ViewIds.SafetyDeviceConfirm, i => new SafetyDeviceView());
            viewManager.Add((int) ViewIds.RouteStop, i => new StopView());
            viewManager.Add((int) ViewIds.RouteGotoStop, i => new RouteRespondConfirmation());
            viewManager.Add((int)ViewIds.RouteGotoAbandon, i => new RouteDeclineConfirmation());
            viewManager.Add((int)ViewIds.RouteAbandon, i => new RouteAbandonConfirmation());
            viewManager.Add((int)ViewIds.RouteGotoAssign, i => new RouteSubscribeConfirmation());
            viewManager.Add((int) ViewIds.RouteFinish, i => new RouteFinish());
            viewManager.Add((int)ViewIds.RouteSearchResult, i => new RouteSearchResultView());
            // The factory calls GetPayLoadView on each creation, so the variant follows the active
            // route at that moment.
            viewManager.Add((int) ViewIds.RoutePayloadState,   i =>  GetPayLoadView());
            viewManager.Add((int) ViewIds.RouteMultiStop,   i =>  new MultiTaskView());
            viewManager.Add((int) ViewIds.RouteSummary,   i =>  new RouteSummaryView());
            viewManager.Add((int) ViewIds.RouteComplete,   i =>  new RouteCompleteView());
            viewManager.Add((int)ViewIds.StartRouteIntro,   i =>  new StartViewGenEd());         

            rpmButton = mainMenu.AddItem(7, Resource.String.rpmv1, Resource.Drawable.RpmIcon24x24);
            rpm20Button = mainMenu.AddItem(7, Resource.String.rpmv2, Resource.Drawable.RpmIcon24x24,
                new WorkflowBadgeCount());

            // The Enabled setter raises this popup on every real change, so menu visibility tracks
            // Enabled.
            PopupService.Add<IntState>($"rpm.enabled", RouteEnabledConfigChanged);
            // These diagnostic states receive raw values: the config value from Start and the
            // SM.50 value from the dispatcher.
            diagConfigState = StateService.This.Find<IntState>("diag.config.state.wf.rpm");
            diagSetupState = StateService.This.Find<IntState>("diag.setup.msg.wf.rpm");
        }

        RpmBaseView GetPayLoadView()
        {     
            // A GenEd active route gets PayloadViewGenEd. No active route, or a non-GenEd route,
            // gets the standard PayloadView.
            if (RpmService.ActiveRoute != null && RpmService.ActiveRoute.GenEd)
            {
                return new PayloadViewGenEd();
            }
            else
            {
              return new PayloadView();
            }
        }

        void RouteEnabledConfigChanged(IntState state)
        {
            // 1 shows only the V1 item, 2 shows only the V2 item, and any other value such as 0
            // hides both.
            rpmButton.Visible = state.Value == 1;
            rpm20Button.Visible = state.Value == 2;
            application.SendBroadcast("notify.adapter.data.changed");
        }

        public override void Build()
        {
            ServiceContainer.AddService(RpmService.This);
        }
        public override void Start()
        {   
            application = ServiceContainer.GetService<Application>();
            AutoIniFileEx rpmIni = new AutoIniFileEx("rpm",5,60);
            string file = RuntimeEnvironment.This.GetConfigFilePath("rpm.txt");
            rpmIni.Load(file, RuntimeEnvironment.This.Config, "RPM", false);
            // rpmSetting must be assigned before Enabled is set, because the setter writes into
            // it.
            rpmSetting = rpmIni.MainSector;

            // A missing key shows -1 in the diagnostic state, while Enabled falls back to Disabled
            // (0) below.
            diagConfigState.Value = rpmSetting.GetInt(RpmEnabledKey, -1);
            // Any integer is cast without a check. For example, 5 is saved and popped up but
            // matches no branch of the setter, so no menu or service is created.
            Enabled = (EnabledEnum) rpmSetting.GetInt(RpmEnabledKey, (int) EnabledEnum.Disabled);

            SmdpDispatcher.This.Add("SM.50", (t, s) =>
            {
                diagSetupState.Value = s.GetInt(5, -1);
                // Same split as in Start: -1 for diagnostics, Disabled for the feature when field
                // 5 is missing.
                Enabled              = (EnabledEnum) s.GetInt(5, (int) EnabledEnum.Disabled);
            });

            // ToString below formats the current state as "50,<enabled>".
            SmdpDispatcher.This.Add("Q.SM.50", (t, s) => SmdpBroker.SendQueryMessage(s, this));
            // Visibility is set here as well, because the setter returns early when the value
            // stays Disabled (the field's default) and then raises no popup.
            rpmButton.Visible = Enabled == EnabledEnum.V1_Enabled;
            rpm20Button.Visible = Enabled == EnabledEnum.V2_Enabled;
        }

        public override string ToString()
        {
            // For example, V2_Enabled gives "50,2".
            return $"50,{(int) Enabled}";
        }

        public EnabledEnum Enabled
        {
            get { return enabled; }
            set
            {   if (enabled == value)
                    return;
                enabled = value;
                // The value is persisted before any menus or services are changed.
                rpmSetting.SetInt(RpmEnabledKey, (int) value);
                if (enabled == EnabledEnum.Disabled)
                {
                    if (rpmMenu != null)
                    {
                        // RpmMenu handlers are detached before the reference is dropped, so popups
                        // and state events no longer reach it.
                        rpmMenu.Unregister();
                        rpmMenu = null; 
                    }
                    if (RpmService != null)
                    {
                        RpmService.AbandonAll();
                    }
                }
                else if (enabled == EnabledEnum.V2_Enabled)
                {
                    if (rpmMenu != null)
                    {
                        rpmMenu.Unregister();
                        rpmMenu = null;
                    }
                    // WorkflowService is created only once and reused whenever V2 is entered
                    // again.
                    if (WorkflowService == null)
                    {
                        WorkflowService = new WorkflowService(rpmSetting);
                        WorkflowService.Start();
                        workflowMenu = new WorkflowMenu(this);
                      
                        ServiceContainer.AddService(WorkflowService);
                    }                    
                }
                else if (enabled == EnabledEnum.V1_Enabled)
                {
                    RpmService = RpmService.This;
                    // Each switch into V1 builds a fresh RpmMenu. The one from a previous V1
                    // period was unregistered when the mode changed.
                    rpmMenu    = new RpmMenu(this);
                }
                // Reaches RouteEnabledConfigChanged through the subscription made in the
                // constructor.
                PopupService.Popup($"rpm.enabled", new IntState((int)enabled));
            }            
        }

        private const string RpmEnabledKey = "enabled";
        public const  string PluginName    = "Rpm";
        public const  string RpmAutoClose  = "rpm.auto.close";

        internal readonly ViewManager viewManager;
        private IntState diagConfigState;
        private IntState diagSetupState;
        private WorkflowMenu workflowMenu;
        private RpmMenu rpmMenu;
        internal MenuItem rpmButton;
        internal MenuItem rpm20Button;
        internal Application application;
        private IniSector rpmSetting;
        /// <summary>
        /// Defaults to Disabled until Start or SM.50 sets it.
        /// </summary>
        protected   EnabledEnum enabled;
    }

    /// <summary>
    /// Fixed colours for RPM views, with a dark grey (40,40,40) background.
    /// </summary>
    public class RpmTheme
    {
        public Android.Graphics.Color ViewBackground
        {
            get { return Android.Graphics.Color.Rgb(40,40,40); }
        }
        public Android.Graphics.Color TextColor
        {
            get { return Android.Graphics.Color.White; }
        }
        public Android.Graphics.Color EditorBackgroundColor
        {
            get { return Android.Graphics.Color.WhiteSmoke; }
        }
    }
}
