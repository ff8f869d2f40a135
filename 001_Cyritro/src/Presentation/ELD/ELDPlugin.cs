/*
 * Connects the ELD service to the Android UI: it registers the ELD fragments with the view
 * manager, adds the ELD and login buttons to the main menu, and subscribes compliance monitors and
 * service notices to named popup events. Activity lifecycle and options-menu events reach the
 * class through ViewManager_OwnerChanged, which moves its handlers to whichever activity currently
 * owns the views. The options menu carries a driver dashboard; refreshDriverDashboard fills it,
 * and StartUiRefreshTimer throttles redraws through the scheduled task service. Status changes go
 * through ChangeStatus, which reads the position-compliance flag that
 * PositioningComplianceMonitoring persists, and either applies the change or first asks for a
 * manual location. The compliance monitors share the service's CurrentELDDiagnosticEvents list
 * through logDiagnosticMalfunction and clearDiagnosticMalfunction, and the dialog fields keep open
 * prompts so later events, such as the vehicle starting to move, can dismiss them.
 */
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Service.HoS;
using Cyritro.UI.Extensions;
using Cyritro.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Evteza;
using Cyritro.Theme;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyritro;
using Cyritro.Presentation.ELDDriver;
using Cyritro.Pwm;
using Debug = System.Diagnostics.Debug;
using static Cyritro.Service.ELD.ELDConfigurationMessage;
using Evteza.IO;
using Android.Support.V4.App;
using static Cyritro.Misc.ELDHelper;
using Cyritro.Misc;
using Cyritro.MNav;
using Cyritro.MNav.Setup;
using Evteza.Diagnostics;
using Cyritro.Service.DVIR;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// Presentation half of the ELD plug-in: it turns service callbacks (engine, motion, login, log
    /// download, time calculations, diagnostics) into dialogs, toasts, menu state and view changes,
    /// and passes the driver's answers back to the service.
    /// </summary>
    public class ELDPlugin : ELDBasePlugin
    {
        // Background time call interval (30 seconds in milliseconds)
        protected const int TIMEOUT = 30000;

        /// <summary>
        /// Auto-hide durations in seconds, assigned to CommonDialog.AutoHideSeconds; most yes/no
        /// prompts use 30, while the driving-status reminder, the exemption-exceeded alert and the
        /// unassigned-use claim use 60.
        /// </summary>
        protected const int Timeout_30_Seconds = 30;
        protected const int Timeout_60_Seconds = 60;

        // application.
        protected CyritroApplication application;

        // views.
        protected ViewManager viewManager;

        // activity.
        protected BaseActivity activity;

        /// <summary>
        /// Log tag passed to Logger.Debug and Logger.Error by most methods here.
        /// </summary>
        private const string TAG = "ELDPlugin";

        // Empty row place holder for blank strings in table view
        public const string EMPTY_ROW_PLACEHOLDER = "-";

        // name of persisten state variable denoting compound multi-state evaluation of
        // PC and YM conditions
        const string IS_POSITION_COMPLIANT = "IsPositionCompliant";

        // Name of a persistent variable that determines whether manual location should be used when City, State, lat/long cannot be determined
        const string USE_MANUAL_LOCATION = "UseManualLocation";

        // Driver status menu
        protected IMenu eldDriverStatusMenu;

        /// <summary>
        /// Created once in the constructor and reused each time ShowNonDriverLogoffDialog runs.
        /// </summary>
        private ELDLogOffConfirmation eldLogOffConfirmation;
        private ELDRecordingDisabledDialog eldLossConnectionDialog;
        /// <summary>
        /// Holds the malfunction dialog shown when a malfunction is re-logged;
        /// logDiagnosticMalfunction dismisses the previous one before creating another, so two do
        /// not stack.
        /// </summary>
        private CommonDialog malfunctionDialog;
        /// <summary>
        /// Reused while non-null, so repeated reminders show the same dialog; it is cleared when
        /// the driver answers and also when the vehicle starts moving.
        /// </summary>
        private CommonDialog driverStatusReminderDialog;
        /// <summary>
        /// Set by ShowSignLogsDialog and ShowUnsignedLogsWarning and cleared in their result
        /// callbacks; VehicleMoveStateChanged dismisses it when the stored driver id matches the
        /// current driver.
        /// </summary>
        private CommonDialog signLogsDialog;
        /// <summary>
        /// Works with incompleteRestWarningDriverId: VehicleMoveStateChanged dismisses this warning
        /// only when it belongs to the driver who is currently driving.
        /// </summary>
        private CommonDialog incompleteRestwarningDialog;
        /// <summary>
        /// Non-null while a log download is in progress; DriverLogsDownloadStarted shows at most
        /// one, and the completion and failure handlers dismiss it.
        /// </summary>
        private CommonDialog logsDownloadingDialog;
        /// <summary>
        /// Shown when the connected AVL id changes and dismissed when vehicle information arrives;
        /// the null check stops a second dialog while one is open.
        /// </summary>
        private CommonDialog VehicleInfoDownloadingDialog;
        /// <summary>
        /// Driver id of the rest-break warning currently shown, compared with the current driver id
        /// when motion starts.
        /// </summary>
        private string incompleteRestWarningDriverId = null;
        /// <summary>
        /// While true, refreshDriverDashboard clears the whole options menu instead of drawing the
        /// driver dashboard.
        /// </summary>
        public bool isDOTInspection = false;
        /// <summary>
        /// This intent starts a global (system wide) service that will allow managing the ELD state without
        /// the needed presence of the app itself on the foreground. Need to do this in order to be able
        /// to simulate status changes while a vehicle is en route, and EMS is not connected. Intent leads
        /// to view that displays buttons only, no actionbar.
        /// </summary>
        private Intent globalStatusIntent;

        /// <summary>
        /// This view overlays the other views of the app, and is started by globalStatusIntent. Represents
        /// a series of buttons that allow chaning driving status imediately without displaying the ELD
        /// drivign status app itself.
        /// </summary>
        private ELDFloatingStatusView floatingStatusView;

        /// <summary>
        /// Allows an external app to access ELD driver functions.
        /// </summary>
        private ELDBroadcastListener broadcastListener;

        /// <summary>
        /// Control the UI refresh rate
        /// </summary>
        private IScheduleTaskService taskService;
        /// <summary>
        /// True while a UI refresh task is scheduled; StartUiRefreshTimer skips scheduling when it
        /// is set, and the expiration handler resets it, so bursts of refresh requests collapse
        /// into one redraw.
        /// </summary>
        private bool refreshTimerEnabled = false;

        /// <summary>
        /// Amount of time that a UI refresh is limited to in seconds
        /// </summary>
        internal const int UI_VALID_DURATION = 1;

        /// <summary>
        /// Dismissed and cleared by ForceLogoff so a break timer dialog does not outlive the
        /// driver's session.
        /// </summary>
        public ELDBreakTimerDialog BreakTimerDialog { get; set; }

        public string FailedDriverid { get; set; }

        public string Comment { get; set; }

        private ELDIndicatorIcon eldIndicatorIcon = null;
        /// <summary>
        /// Created on first access and kept, so every dashboard refresh hands the menu item the
        /// same drawable instance.
        /// </summary>
        public Drawable EldIndicatorIcon
        {
            get
            {
                if (eldIndicatorIcon == null)
                    eldIndicatorIcon = new ELDIndicatorIcon();
                return eldIndicatorIcon;
            }
        }

        private ELDDriverStatusIcon _driverStatusIcon = null;
        /// <summary>
        /// Lazily created; refreshDriverDashboard sets its DriverId to the dashboard's driver, or
        /// to null when there is none.
        /// </summary>
        public ELDDriverStatusIcon DriverStatusIcon
        {
            get
            {
                if (_driverStatusIcon == null)
                    _driverStatusIcon = new ELDDriverStatusIcon();
                return _driverStatusIcon;
            }
        }

        private ELDDriverInitialsIcon _driverInitialsIcon = null;
        /// <summary>
        /// Lazily created and retargeted by refreshDriverDashboard in the same way as the status
        /// icon.
        /// </summary>
        public ELDDriverInitialsIcon DriverInitialsIcon
        {
            get
            {
                if (_driverInitialsIcon == null)
                    _driverInitialsIcon = new ELDDriverInitialsIcon();
                return _driverInitialsIcon;
            }
        }

        /// <summary>
        /// In-memory time of the last valid position; it starts at DateTime.MinValue, so after a
        /// restart it counts as older than 24 hours until a valid position arrives.
        /// </summary>
        private DateTime _lastValidPositionTimeUtc = DateTime.MinValue;
        private DateTime firstInvalidPosition = DateTime.MinValue;
        /// <summary>
        /// Odometer reading at the last valid position; it starts at 0, so until a valid position
        /// is seen, distance is measured from odometer zero.
        /// </summary>
        private double _lastValidPositionOdometerMeters = 0;
        /// <summary>
        /// Minutes accumulated while positions stay invalid past the distance limit; reset to 0 on
        /// every valid position.
        /// </summary>
        private double _invalidPositionTimeElapsedMinutes = 0;

        /// <summary>
        /// Fetched from the service container the first time motion or a reminder needs to wake the
        /// display.
        /// </summary>
        private Cyritro.Pwm.IScreenManager screenManager;

        /// <summary>
        /// Shared by the low-battery diagnostic dialog and the auto-driving-disabled prompt; each
        /// path dismisses or replaces whatever is stored here.
        /// </summary>
        private CommonDialog lowBatteryDialog;

        /// <summary>
        /// Create the ELD plug-in instance.
        /// </summary>
        public ELDPlugin()
        {
            // manage view.
            application = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
            // The view manager must be resolved before the registrations below; each
            // viewManager.Add maps a view id to CreateView, which builds the fragment only when
            // the view is first shown.
            viewManager = ServiceContainer.GetService<ViewManager>();

            // register default view factory
            AddViewFactory<IBaseView>(viewManager, viewManager.Add, CreateView);

            // Add core ELD views
            viewManager.Add((int)CyritroViewType.ELDDriverDetails, CreateView);
            viewManager.Add((int)CyritroViewType.ELDChangePIN, CreateView);
            viewManager.Add((int)CyritroViewType.ELDChangeDriver, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDriverPanel, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverPanel, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDiagnostic, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDriverLogs, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDriverLogsList, CreateView);
            viewManager.Add((int)CyritroViewType.ELDLogsSummary, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDriverUnidentifiedLogsView, CreateView);
            viewManager.Add((int)CyritroViewType.ELDVehicleInfo, CreateView);
            viewManager.Add((int)CyritroViewType.ELDTrailers, CreateView);
            viewManager.Add((int)CyritroViewType.ELDManifest, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverLogin, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDriverLogItemEdit, CreateView);
            viewManager.Add((int)CyritroViewType.ELDDOTInspection, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverLogs, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverLogsList, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverLogsSummary, CreateView);
            viewManager.Add((int)CyritroViewType.ELDCoDriverLogItemEdit, CreateView);
            // Co-driver views use their own ids so they can be shown alongside the driver's
            // versions of the same screens.
            viewManager.Add((int)CyritroViewType.ELDDOTTransferLogs, CreateView);
            
            // register events.
            viewManager.OwnerChanged += ViewManager_OwnerChanged;

            // initialize behaviors
            // ELD menu button
            eldButton = mainMenu.AddItem((int)CyritroViewType.ELD, Resource.String.plugin_eld, Resource.Drawable.ic_menu_eld, null);
            // Both menu buttons route clicks to OnClick; their visibility follows IsEldEnabled at
            // construction and is updated later by HideShowEldButton and the login state.
            eldButton.Click += OnClick;
            eldButton.Visible = IsEldEnabled;

            // Login logoff menu button
            loginLogoffButton = mainMenu.AddItem((int)CyritroViewType.Login, Resource.String.login, Resource.Drawable.menu_login, null);
            loginLogoffButton.Click += OnClick;
            loginLogoffButton.Visible = IsEldEnabled;

            // Used only for the throttled dashboard refresh; StartUiRefreshTimer checks it for
            // null, so a missing service disables throttled refreshes without throwing.
            taskService = ServiceContainer.GetService<IScheduleTaskService>();

            // Add complience monitoring popups
            PopupService.Add<BoolState>("Diagnostics.UnidentifiedRecords", UnidentifiedRecordsComplianceMonitoring);
            // Each compliance monitor is tied to a named popup event, and the generic argument is
            // the payload type the handler receives, such as a list of troubleshoot codes or a
            // bool state.
            PopupService.Add<List<TSCode>>("Diagnostics.DataRecording", DataRecordingComplianceMonitoring);
            PopupService.Add<BoolState>("Diagnostics.DataTransfer", DataTransferComplianceMonitoring);

            // The positioning monitor gets a payload with the odometer, a validity flag and an
            // optional message; its result also feeds ChangeStatus through the persisted
            // compliance flag.
            PopupService.Add<PositioningComplianceObject>("Diagnostics.PositionCompliance", PositioningComplianceMonitoring);
            PopupService.Add<BoolState>("Diagnostics.EngineSyncCompliance", EngineSyncComplianceMonitoring);
            PopupService.Add<IntState>("Diagnostics.TimingCompliance", TimingComplianceMonitoring);
            // Power has two handlers: a malfunction check based on engine hours and a diagnostic
            // check based on troubleshoot codes.
            PopupService.Add<BoolState>("Malfunction.PowerCompliance", PowerComplianceMonitoring);
            PopupService.Add<List<TSCode>>("Diagnostics.PowerCompliance", PowerDiagnosticComplianceMonitoring);

            
            // Service-level notices share the same popup mechanism; the forced logoff carries the
            // driver id as a string.
            PopupService.Add<BoolState>("unauthorized.logs.received", UnauthorizedRecordsReceived);
            PopupService.Add<string>("eld.driver.force.logoff", ForceLogoff);

            // The AVL change opens the vehicle-info downloading dialog and the vehicle-info event
            // closes it, so these two registrations work as a pair.
            PopupService.Add<string>("eld.connected.avlid.changed", ConnectedAVLIdChanged);
            PopupService.Add("eld.vehicle.info.received", VehicleInfoReceived);

            // dlog - drivers logoff confirmation.
            eldLogOffConfirmation = new ELDLogOffConfirmation();
            // Menu group id of the driver dashboard items, handed to the base plug-in.
            driverGroupResourceID = Resource.Id.driver_group;

            ELDRadiusWarningDialog eldWarningDialog = new ELDRadiusWarningDialog();

            // Constructed with this plug-in so the dialog can call back into it.
            eldLossConnectionDialog = new ELDRecordingDisabledDialog(this);
        }

        /// <summary>
        /// Dismisses the downloading dialog and clears the field so the next AVL change can show a
        /// fresh one.
        /// </summary>
        private void VehicleInfoReceived()
        {
            if (VehicleInfoDownloadingDialog != null)
            {
                VehicleInfoDownloadingDialog.Dismiss();
                VehicleInfoDownloadingDialog = null;
            }
        }

        /// <summary>
        /// Shows a downloading notice only when none is open; the dialog has only a Close button
        /// and no result callback.
        /// </summary>
        private void ConnectedAVLIdChanged(string obj)
        {
            if (VehicleInfoDownloadingDialog == null)
            {
                VehicleInfoDownloadingDialog = new CommonDialog(application.GetString(Resource.String.vehicle_info_downloading_title),
                    new List<string>()
                    {
                        application.GetString(Resource.String.buttonClose)
                    })
                    .AddContent(application.GetString(Resource.String.vehicle_info_downloading_message), false, -1);

                VehicleInfoDownloadingDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Engine off ends yard moves and true-up positioning by switching the driver to On Duty,
        /// and records a power cycle; the next engine-on asks a driver still in personal conveyance
        /// whether to continue, then clears the flag.
        /// </summary>
        protected override void EldEngineStateChanged(bool powerEngineOn)
        {
            if (!IsEldEnabled) return;

            ELDDriverUser driver = eldService.GetDriver();
            if (driver != null)
            {
                // Example: engine off while in Yard Move sets On Duty and the power-cycle flag;
                // engine on later with status Personal Use and the flag set shows the continue
                // prompt.
                if (!powerEngineOn)
                {
                    // yard moves end when the engine is switched off
                    if (driver.Status == StatusCode.YardMoveOn || driver.Status == StatusCode.DutyStatusOnDutyDrivingForTrueUpVehiclePositioning)
                    {
                        // Posted to the UI thread, as are the other status changes in this class,
                        // because the change can raise dialogs and toasts.
                        UIThreadRunnable.RunOnUiThread(() => ChangeStatus(eldService.DriverID, StatusCode.OnDuty, true, true, null));
                    }
                    // Set on every engine-off, whatever the status, so only the first engine-on
                    // after an off can trigger the personal conveyance question.
                    eldService.DriverStatePowerStateCycle = true;
                }
                else
                {
                    // ask whether personal conveyance continues after a power cycle
                    if (eldService.DriverStatePowerStateCycle &&
                        (driver.Status == StatusCode.PersonalUseOn || driver.Status == StatusCode.DutyStatusPersonalExempt))
                    {
                        // Strings and dialog are built on the UI thread; the callback runs when
                        // the driver answers or the dialog auto-hides.
                        UIThreadRunnable.RunOnUiThread(() =>
                        {
                            Context context = Android.App.Application.Context;
                            string msg = context.GetString(Resource.String.continue_personal_conveyance);
                            string yes = context.GetString(Resource.String.btYes);
                            string buttonNo = context.GetString(Resource.String.btNo);

                            CommonDialog dialog = new CommonDialog("", new List<string>() { buttonNo, yes })
                                .AddContent(msg, false, -1);
                            // After 30 seconds without an answer the dialog closes by itself,
                            // which lands in the null branch below.
                            dialog.AutoHideSeconds = Timeout_30_Seconds;
                            dialog.ShowDialog(r =>
                            {
                                // A null result, from auto-hide or closing without a button,
                                // counts as No, so personal conveyance ends unless the driver
                                // confirms it.
                                if (r.ButtonResult == buttonNo || r.ButtonResult == null)
                                {
                                    EndPersonalConveyance();
                                }
                            });
                        });
                    }
                    // Cleared after every engine-on, whether or not the prompt appeared, so a
                    // later engine-on without an off in between asks nothing.
                    eldService.DriverStatePowerStateCycle = false;
                }
            }
            else
            {
                Logger.Debug(TAG, "user is null!!");
            }
        }

        /// <summary>
        /// Ends personal conveyance by setting the current driver Off Duty on the UI thread.
        /// </summary>
        public override void EndPersonalConveyance()
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                ChangeStatus(eldService.DriverID, StatusCode.OffDuty, false, true, null);
            });
        }

        /// <summary>
        /// Calls the base handler first, then on motion wakes the display and closes prompts that
        /// must not stay up while driving; in both directions it updates the home menu and
        /// schedules a dashboard refresh.
        /// </summary>
        protected override void VehicleMoveStateChanged(bool isMoving)
        {
            if (!IsEldEnabled) return;

            base.VehicleMoveStateChanged(isMoving);

            try
            {
                if (isMoving)
                {
                    // Resolved lazily, on the first motion or reminder that needs it.
                    if (screenManager == null)
                        screenManager = ServiceContainer.GetService<Cyritro.Pwm.IScreenManager>();
                    if (!screenManager.IsScreenOn)
                        screenManager.TurnOnDisplay(Cyritro.Pwm.PowerCase.Other);

                    // close prompts that must not be shown while driving
                    UIThreadRunnable.RunOnUiThread(() =>
                    {
                        // Computed on the UI thread, just before dismissal, so a prompt answered
                        // in the meantime is seen as null and skipped; a sign-logs or rest prompt
                        // for another driver stays open.
                        bool dismissSignLogs = signLogsDialog != null && eldService.DriverID != null && eldService.DriverID.Equals(signlogsDialogDriverID);
                        bool dismissRestWarning = incompleteRestwarningDialog != null && eldService.DriverID != null && eldService.DriverID.Equals(incompleteRestWarningDriverId);

                        // The inactivity reminder is closed whatever driver it belongs to, and its
                        // field cleared so the next reminder builds a new dialog.
                        driverStatusReminderDialog?.Dismiss();
                        driverStatusReminderDialog = null;

                        if (dismissSignLogs)
                            signLogsDialog.Dismiss();

                        if (dismissRestWarning)
                            incompleteRestwarningDialog.Dismiss();
                    });
                }

                // Runs for both start and stop of motion so menu items are re-enabled when the
                // vehicle stops.
                EnableDisableHomeMenu(isMoving);

                UIThreadRunnable.RunOnUiThread(() =>
                {
                    StartUiRefreshTimer();
                });
            }
            catch (Exception e)
            {
                // Errors are only logged, so a failure here does not reach the service that
                // reported the motion change.
                Logger.Debug("ELDPlugin.VehicleMoveStateChanged", "Error: " + e.Message);
            }
        }

        /// <summary>
        /// Settings is never disabled; with DisableHomeInMotion every other item is affected,
        /// otherwise only Status and Login are. An item is disabled only when the EMS is connected
        /// and the vehicle is moving: connected and moving gives false, disconnected and moving
        /// gives true.
        /// </summary>
        protected override void EnableDisableHomeMenu(bool isMoving)
        {
            var menuItems = mainMenu.Menu.Where(c => c.Key != (int)CyritroViewType.Settings);

            if (eldService.DisableHomeInMotion)
                menuItems.ToList().ForEach(c => c.Enabled = !eldService.EMSConnectionState || !isMoving);
            else
                menuItems.Where(c => c.Key == (int)CyritroViewType.Status || c.Key == (int)CyritroViewType.Login).ToList()
                    .ForEach(c => c.Enabled = !eldService.EMSConnectionState || !isMoving);

            // Home-menu adapters redraw on this broadcast, which makes the new Enabled flags
            // visible.
            application.SendBroadcast("notify.adapter.data.changed");
        }

        /// <summary>
        /// Only the view manager owner is checked: the result is true exactly when no activity owns
        /// the views.
        /// </summary>
        protected override bool IsAppBackgroundedAndNavAppForegrounded()
        {
            bool isBackgrounded = true;
            isBackgrounded &= viewManager.Owner == null;
            return isBackgrounded;
        }

        /// <summary>
        /// The base switch is posted to the UI thread because it changes the visible view.
        /// </summary>
        protected override void SwitchViewOnMotion()
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                base.SwitchViewOnMotion();
            });
        }

        /// <summary>
        /// Moves the activity hooks to the new owner: handlers are removed from the old activity
        /// before attaching to the new one, so a destroyed activity keeps no references and no
        /// handler runs twice; passing the same activity does nothing, and nothing happens while
        /// ELD is disabled.
        /// </summary>
        void ViewManager_OwnerChanged(BaseActivity owner)
        {
            if (!IsEldEnabled) return;

            // check for change in activity
            if (!ReferenceEquals(activity, owner))
            {
                // check for existing
                if (activity != null)
                {
                    activity.OptionsMenuCreated -= Activity_OptionsMenuCreated;
                    activity.OptionsMenuItemSelected -= Activity_OptionsMenuItemSelected;

                    activity.ActivityStateChanged -= Activity_ActivityStateChanged;
                }

                activity = owner;

                // check for new
                if (activity != null)
                {
                    activity.OptionsMenuCreated += Activity_OptionsMenuCreated;
                    activity.OptionsMenuItemSelected += Activity_OptionsMenuItemSelected;

                    activity.ActivityStateChanged += Activity_ActivityStateChanged;
                }

            }                    
        }

        /// <summary>
        /// Pause, Stop and Destroy all save the logged-in drivers' states; Stop and Destroy also
        /// show the floating status view, and Resume hides it and re-evaluates the ELD button.
        /// </summary>
        void Activity_ActivityStateChanged(BaseActivity.OnActivityStatusChangeState state)
        {
            switch(state)
            {
                case BaseActivity.OnActivityStatusChangeState.Pause:
                {
                    eldService.SaveAllLoggedInDriverStates();
                    break;
                }

                case BaseActivity.OnActivityStatusChangeState.Stop:
                {
                    eldService.SaveAllLoggedInDriverStates();
                    ShowOrHideFloatingStatusView(true);
                    break;
                }

                case BaseActivity.OnActivityStatusChangeState.Destroy:
                {
                    eldService.SaveAllLoggedInDriverStates();
                    ShowOrHideFloatingStatusView(true);
                    break;
                }

                case BaseActivity.OnActivityStatusChangeState.Resume:
                {
                    ShowOrHideFloatingStatusView(false);
                    HideShowEldButton(IsMainEldMenuAvailable());
                    break;
                }
            }
        }

        /// <summary>
        /// Dashboard menu clicks go to OnDriverStatusChangeMenuSelected, whose result tells the
        /// activity whether the item was consumed.
        /// </summary>
        bool Activity_OptionsMenuItemSelected(IMenuItem item)
        {
            Logger.Debug(TAG, $"Activity_OptionsMenuItemSelected({item.TitleCondensedFormatted}) ");

            return OnDriverStatusChangeMenuSelected(item);
        }

        /// <summary>
        /// On the login view the driver group is hidden and the menu reference dropped, so
        /// refreshDriverDashboard stops touching items that are not shown; other views get the
        /// dashboard inflated and filled.
        /// </summary>
        void Activity_OptionsMenuCreated(object sender, ActivityOptionsMenuCreatedEventArgs args)
        {
            if (viewManager.ViewId == (int)CyritroViewType.ELDLogin)
            {
                args.Menu.SetGroupVisible(Resource.Id.driver_group, false);
                eldDriverStatusMenu = null;
            }
            else
            {
                CreateDriverStatusDashboard(args.Menu, args.Inflater);

                if (viewManager.ViewId == (int)CyritroViewType.Home)
                {
                    HideShowEldButton(IsMainEldMenuAvailable());
                }
            }
        }
        /// <summary>
        /// Restarts the service's shared inactivity timer on user interaction: login-style views
        /// leave it alone, co-driver views stamp the co-driver's LastActivity, and other views
        /// stamp the current driver; with no view manager or owner nothing happens.
        /// </summary>
        void Activity_UserInteraction()
        {
            if (viewManager == null) return;

            if (viewManager.Owner == null) return;

            // Do not reset idle timer while on login screen
            try
            {
                switch ((CyritroViewType)viewManager.ViewId)
                {
                    case CyritroViewType.ELDLogin:
                    case CyritroViewType.ELDChangeDriver:
                    case CyritroViewType.ELDDriverInacitvityTimout:
                    case CyritroViewType.ELDCoDriverLogin:
                        {
                            break;
                        }
                    case CyritroViewType.ELDCoDriverLogs:
                    case CyritroViewType.ELDCoDriverLogsList:
                    case CyritroViewType.ELDCoDriverLogsSummary:
                    case CyritroViewType.ELDCoDriverLogItemEdit:
                    case CyritroViewType.ELDCoDriverPanel:
                        {
                            // Reset idle timer for codriver
                            if (!string.IsNullOrEmpty(CoDriverID))
                            {
                                ELDDriverUser codriver = eldService.GetDriver(CoDriverID);
                                if (codriver != null)
                                {
                                    // The same inactivity timer is restarted for both drivers;
                                    // only the LastActivity stamp distinguishes whose activity it
                                    // was.
                                    eldService.driverInactivityTimer.StartInactivityTimer();
                                    codriver.LastActivity = Clock.UtcNow;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            // Reset idle timer for driver
                            var driver = eldService.GetDriver();
                            if (driver != null)
                            {
                                eldService.driverInactivityTimer.StartInactivityTimer();
                                driver.LastActivity = Clock.UtcNow;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
                // Exceptions are logged and then rethrown to the caller.
                throw;
            }
        }

        /// <summary>
        /// Register the full ELDFloatingStatusView
        /// </summary>
        /// <param name="view"></param>
        public void Register_FloatingStatusView(ELDFloatingStatusView view)
        {
            // Stored and hidden straight away; the view is shown only when the activity stops or
            // is destroyed.
            floatingStatusView = view;
            ShowOrHideFloatingStatusView(false);
        }

        /// <summary>
        /// Call to allow a service to show floating buttons when the app does not have focus. View
        /// is created before the actvity is hidden.
        /// </summary>
        /// <param name="show"></param>
        public override void ShowOrHideFloatingStatusView(bool show)
        {
            // Without a registered view this does nothing; the view is shown only when ELD is
            // enabled and show is true, and any other combination hides it.
            if (floatingStatusView != null)
            {
                if (IsEldEnabled && show)
                    floatingStatusView.Show();
                else
                    floatingStatusView.Hide();
            }
        }

        /// <summary>
        /// Create driver menu. call from activity to add Eld driver menu from onCreateOptionsMenu.
        /// </summary>
        /// <param name="menu"></param>
        public void CreateDriverStatusDashboard(IMenu menu, MenuInflater inflater)
        {
            // Stores the menu so later refreshes can update its items, inflates the ELD items into
            // it, then fills them with forceRedraw false; passing true would ask the activity to
            // rebuild the menu again.
            eldDriverStatusMenu = menu;
            inflater.Inflate(Resource.Menu.eld_option_menu, menu);
            refreshDriverDashboard(false);
        }

        /// <summary>
        /// Builds the dashboard status text. No driver or driver info gives Unauthorized Driving
        /// while moving or N/A otherwise; exempt drivers, unless asphalt-exempt, get the exempt
        /// label; Driving and On Duty show time left to the shift limit, and Off Duty shows the
        /// remaining rest break when a break is running.
        /// </summary>
        public string GetDriverStatusCodeText(ELDDriverUser driver)
        {
            string statusText = "";

            if (driver == null || driver.DriverInfo == null)
            {
                statusText = eldService.IsInMotion ? ELDHelper.GetStatusString(StatusCode.UnauthorizedDriving, null) : application.GetString(Resource.String.na);
            }
            else if (driver.IsExemptDriver && !driver.IsDriverAsphaltExempt)
            {
                statusText = application.ApplicationContext.GetString(Resource.String.statusExempt);
            }
            else
            {
                statusText = ELDHelper.GetStatusString(driver.Status, driver);
                if (driver.Status == StatusCode.Driving)
                {
                    // Minutes left are the shift limit minus time used, truncated by the int cast:
                    // a 660-minute limit with 600.5 minutes driven gives 59, shown as "00:59".
                    int minutesShort = (int)(driver.DriverInfo.MaxDutyShiftDrivingTimeMinutes - driver.DriverInfo.LogSummary.ShiftDrivingTime.TotalMinutes);
                    statusText = application.ApplicationContext.GetString(Resource.String.approachingDrivingLimit) + " (" + new TimeSpan(0, 0, minutesShort, 0).ToString("hh\\:mm") + ")";
                }
                else if (driver.Status == StatusCode.OnDuty)
                {
                    // Same calculation for the work shift: a 840-minute limit with 780 minutes
                    // worked gives 60, shown as "01:00".
                    int minutesShort = (int)(driver.DriverInfo.MaxDutyShiftTimeMinutes - driver.DriverInfo.LogSummary.ShiftWorkTime.TotalMinutes);
                    statusText = application.ApplicationContext.GetString(Resource.String.nearWorkShiftCompletion) + " (" + new TimeSpan(0, 0, minutesShort, 0).ToString("hh\\:mm") + ")";
                }
                else if (driver.Status == StatusCode.OffDuty)
                {
                    // Off Duty keeps the plain status string unless the break timer reports a rest
                    // break in progress.
                    if (driver.BreakTimer.IsInRestBreak())
                    {
                        statusText = application.ApplicationContext.GetString(Resource.String.restBreakInProgress) + " (" +
                    driver.BreakTimer.getRemainingRestBreakInMinutes().ToString("hh\\:mm") + ")";
                    }
                }                
            }

            return statusText;
        }

        /// <param name="item"></param>
        public bool OnDriverStatusChangeMenuSelected(IMenuItem item)
        {
            // locals.
            bool handledMenu_ = false;
            // Dispatches dashboard clicks by item id and returns whether the item was handled; the
            // indicator icon opens the diagnostic view but leaves the result false.
            string statusText = "";
            switch (item.ItemId)
            {
                case Resource.Id.driver_group_driver_initials:
                    {
                        DriverInitialsIcon_Clicked();
                        handledMenu_ = true;
                        break;
                    }
                case Resource.Id.driver_group_driver_status:
                    {
                        DriverStatusIcon_Click();
                        handledMenu_ = true;
                        break;
                    }
                case Resource.Id.driver_group_eld_indicator_icon:
                    {
                        ShowELDDiagnostic();
                        break;
                    }
                case Resource.Id.driver_group_driver_duration:
                    {
                        ShowDriverPanel();
                        handledMenu_ = true;
                        break;
                    }
                default: handledMenu_ = false; break;
            }

            // For an exempt current driver the status item title is reset to the exempt label
            // after a handled click.
            if (eldService.GetDriver() != null && eldService.GetDriver().IsExemptDriver)
                statusText = application.ApplicationContext.GetString(Resource.String.statusExempt);
           
            if (handledMenu_ && !string.IsNullOrEmpty(statusText))
            {
                eldDriverStatusMenu.FindItem(Resource.Id.driver_group_driver_status).SetTitle(statusText);
            }

            return handledMenu_;
        }

        /// <summary>
        /// Locked drivers get no progress dialog; otherwise one dialog is shown and kept until the
        /// download completes or fails.
        /// </summary>
        public override void DriverLogsDownloadStarted(string driverId)
        {
            ELDDriverUser driverUser = eldService.GetDriver(driverId);
            if (driverUser.IsLocked)              
                return;
            if (logsDownloadingDialog == null)
            {
                logsDownloadingDialog = new CommonDialog(application.GetString(Resource.String.retrieving_logs),
                    new List<string>()
                    {
                        application.GetString(Resource.String.buttonCancel)
                    })
                    .AddContent(application.GetString(Resource.String.pleaseWaitWhileConnecting), false, -1);

                logsDownloadingDialog.ShowDialog();
            }
        }        

        /// <summary>
        /// The progress dialog is dismissed even for a locked driver; only the retry prompt is
        /// skipped for them.
        /// </summary>
        public override void DriverLogsDownloadFailed(string driverId)
        {
            if (logsDownloadingDialog != null)
            {
                logsDownloadingDialog.Dismiss();
                logsDownloadingDialog = null;
            }

            ELDDriverUser driverUser = eldService.GetDriver(driverId);
            if (driverUser.IsLocked)
                return;

            string Yes = application.GetString(Resource.String.btYes);
            string No = application.GetString(Resource.String.btNo);

            // Retry Prompt
            CommonDialog logDownloadFailedDialog = new CommonDialog(application.GetString(Resource.String.retrieving_logs),
                new List<string>()
                {
                    Yes, No
                })
                .AddContent(String.Format(application.GetString(Resource.String.retrieve_logs_failed),
                driverUser.Realname)
                , false, -1)
                .SetTitleBarBackground(application.Resources.GetColor(Resource.Color.buttonred));

            // Yes asks the service to request the driver's log again; No or closing the dialog
            // ends the attempt.
            logDownloadFailedDialog.ShowDialog(res => 
            {
                if (res.ButtonResult == Yes)
                    ((eldService as ELDService)).RequestEldDriverLog(driverId, true);
            });
        }

        /// <summary>
        /// Lets the base handler process the completed download before closing the progress dialog.
        /// </summary>
        protected override void DriverLogsDownloadCompleteHandle(string driverId)
        {
            base.DriverLogsDownloadCompleteHandle(driverId);

            if (logsDownloadingDialog != null)
            {
                logsDownloadingDialog.Dismiss();
                logsDownloadingDialog = null;
            }
        }

        /// <summary>
        /// Create views. called from the view manager.
        /// </summary>
        /// <param name="viewId"></param>
        IBaseView CreateView(int viewId)
        {
            // locals.
            BaseFragment viewArg_ = null;

            // Maps a view id to a new fragment; ids with no case return null. Co-driver views
            // reuse the driver fragment classes, passing their own view id and name so both can be
            // registered at once.
            switch(viewId)
            {
                case ((int)CyritroViewType.ELDLogin):
                    viewArg_ = new ELDLoginView();
                    break;

                case ((int)CyritroViewType.ELDDriverDetails):
                    viewArg_ = new ELDDriverDetailsView();
                    break;
                
                case ((int)CyritroViewType.ELDChangeDriver):
                    viewArg_ = new ELDChangeDriver();
                    break;

                case ((int)CyritroViewType.ELDCoDriverPanel):
                    {
                        viewArg_ = new ELDDriverPanelFragment((int)CyritroViewType.ELDCoDriverPanel, "ELDCoDriverPanelFragment");
                        break;
                    }

                case ((int)CyritroViewType.ELDDriverPanel):
                    {
                        viewArg_ = new ELDDriverPanelFragment();
                        break;
                    }
                    
                case ((int)CyritroViewType.ELDDiagnostic):
                    viewArg_ = new ELDDiagnosticFragment();
                    break;                

                case ((int)CyritroViewType.ELDChangePIN):
                    viewArg_ = new ELDChangePINView();
                    break;

                case ((int)CyritroViewType.ELDDriverLogs):
                    {
                        viewArg_ = new ELDDriverLogView();
                        break;
                    }

                case ((int)CyritroViewType.ELDDriverLogsList):
                    {
                        viewArg_ = new ELDDriverLogListView();
                        break;
                    }

                case ((int)CyritroViewType.ELDLogsSummary):
                    {
                        viewArg_ = new ELDLogsSummaryFragment();
                        break;
                    }

                case ((int)CyritroViewType.ELDDriverUnidentifiedLogsView):
                    {
                        viewArg_ = new ELDUnauthorizedDriverLogView();
                        break;
                    }

                case ((int)CyritroViewType.ELDTrailers):
                    {
                        viewArg_ = new ELDTrailersView();
                        break;
                    }

                case ((int)CyritroViewType.ELDManifest):
                    {
                        viewArg_ = new ELDManifestView();
                        break;
                    }

                case ((int)CyritroViewType.ELDCoDriverLogin):
                    {
                        viewArg_ = new ELDCoDriverLoginView();
                        break;
                    }

                case ((int)CyritroViewType.ELDDriverLogItemEdit):
                    viewArg_ = new ELDLogItemEditView();
                    break;

                case ((int)CyritroViewType.ELDCoDriverLogs):
                    {
                        viewArg_ = new ELDDriverLogView((int)CyritroViewType.ELDCoDriverLogs, "ELDCoDriverLogView");
                        break;
                    }

                case ((int)CyritroViewType.ELDCoDriverLogsList):
                    {
                        viewArg_ = new ELDDriverLogListView((int)CyritroViewType.ELDCoDriverLogsList, "ELDCoDriverLogListView");
                        break;
                    }

                case ((int)CyritroViewType.ELDCoDriverLogsSummary):
                    {
                        viewArg_ = new ELDLogsSummaryFragment((int)CyritroViewType.ELDCoDriverLogsSummary, "ELDCoDriverLogSummary");
                        break;
                    }

                case ((int)CyritroViewType.ELDCoDriverLogItemEdit):
                    viewArg_ = new ELDLogItemEditView((int)CyritroViewType.ELDCoDriverLogItemEdit, "CoDriverLogDetail");
                    break;

                case ((int)CyritroViewType.ELDDOTTransferLogs):
                    viewArg_ = new ELDTransferLogsView((int)CyritroViewType.ELDDOTTransferLogs, "ELDDOTTransferLogsView");
                    break;
            }

            return viewArg_;
        }

        /// <summary>
        /// Show a status view.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public override void ShowStatusView(StatusViewState kind, string username, string password, bool auto = false)
        {
            // dummy arg.
            var viewArgs_ = new Bundle();
            // The Status view reads these four keys from the bundle; kind is stored as the enum's
            // int value.
            viewArgs_.PutString("username", username);
            viewArgs_.PutString("password", password);
            viewArgs_.PutInt("kind", (int)kind);
            viewArgs_.PutBoolean("auto", auto);
            viewManager.ShowView((int)CyritroViewType.Status, viewArgs_);
        }

        /// <summary>
        /// Set the login or menu id depending on if the driver(s) have logged off or not
        /// </summary>
        /// <returns></returns>
        public int GetLoginViewIDFunc()
        {
            // Gives the engine the view to show at login: Home while at least one driver remains
            // logged in, otherwise the ELD login view, which is also the result when the service
            // is null.
            int viewId = (int)CyritroViewType.ELDLogin;

            if (eldService != null && eldService.AtLeastOneDriverRemains)
                viewId = (int)CyritroViewType.Home;

            return viewId;
        }

        /// <summary>
        /// Start eld plug-in - called on activate
        /// </summary>
        public override void Start()
        {
            // Base start runs first; then EMS background activation is marked and the plug-in
            // listens for EMS connectivity, which internalStop stops listening to.
            base.Start();

            EmsController emsctl = ServiceContainer.GetService<EmsController>();
            emsctl.emsActivation.IsEMSBackGroundActivated = true;

            StateService.This.Find<BoolState>("ems.connectivity").StateChanged += EmsConnectivityState_StateChanged;
        }

        /// <summary>
        /// Core logic.
        /// </summary>
        protected override void internalStart()
        {
            // Hands the engine the login-view selector before the base start runs.
            application.Engine.GetLoginViewIDFunc = GetLoginViewIDFunc;

            base.internalStart();

            // If an activity already owns the views, its hooks are attached now instead of waiting
            // for the next owner change.
            if (activity == null && viewManager.Owner != null)
                ViewManager_OwnerChanged(viewManager.Owner);

            globalStatusIntent = new Intent(application.ApplicationContext, typeof(ELDFloatingStatusView));
            // Starts the floating status service that later registers its view through
            // Register_FloatingStatusView.
            application.ApplicationContext.StartService(globalStatusIntent);


            // time-to-time notify all adapters to invalidate data & update themselves.
            application.SendBroadcast("notify.adapter.data.changed");

            // Created last and disposed in internalStop.
            broadcastListener = new ELDBroadcastListener(this);
        }

        /// <summary>
        /// Stop eld plug-in
        /// </summary>
        protected override void internalStop()
        {
            // Undoes internalStart and Start in reverse: connectivity handler removed, floating
            // view hidden and its service stopped, activity hooks detached through
            // ViewManager_OwnerChanged(null), which only acts while IsEldEnabled is true, and the
            // broadcast listener disposed.
            base.internalStop();

            StateService.This.Find<BoolState>("ems.connectivity").StateChanged -= EmsConnectivityState_StateChanged;

            if (globalStatusIntent != null)
            {
                ShowOrHideFloatingStatusView(false);

                application.ApplicationContext.StopService(globalStatusIntent);
                floatingStatusView = null;
            }

            // time-to-time notify all adapters to invalidate data & update themselves.
            application.SendBroadcast("notify.adapter.data.changed");

            ViewManager_OwnerChanged(null);

            broadcastListener.Dispose();
            broadcastListener = null;
        }

        /// <summary>
        /// Notify the user whether the eld is enabled.
        /// </summary>
        protected override void NotifyEldEnabled(bool enabled)
        {
            // locals.
            var content_ = application.GetString(enabled ? Resource.String.eld_installed : Resource.String.eld_uninstalled);
            // The toast is posted to the UI thread; when ELD is enabled the current activity is
            // also recreated so its menus are built again with the ELD items.
            var title_ = application.GetString(Resource.String.plugin_eld);

            // post enabled string.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                // show toast for message.
                Toast toast = PopupToast.MakeText(application.ApplicationContext, title_, content_, ToastLength.Long);
                toast.Show();
            });

            if (enabled)
            {
                if (activity != null)
                {
                    activity.Recreate();
                }
            }
        }

        /// <summary>
        /// Switches the login/logoff button label on the UI thread: true shows Log Off, false shows
        /// Log In.
        /// </summary>
        protected override void UpdateLoginButtonText(bool state)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                if (state)
                    loginLogoffButton.NameId = Resource.String.logoff;
                else
                    loginLogoffButton.NameId = Resource.String.login;
            });
        }

        /// <summary>
        /// Close any driver status dialogs if we have been logged off
        /// </summary>
        protected override void ForceLogoff(string driverId)
        {
            // Closes the break timer dialog before the base logoff runs so it does not remain over
            // the next screen.
            if (BreakTimerDialog != null)
            { 
                BreakTimerDialog.Dismiss();
                BreakTimerDialog = null;
            }

            base.ForceLogoff(driverId);
        }

        protected override void LoginStateChanged(BoolState state)
        {
            // Sets the button label directly for the new login state, tells adapters to redraw,
            // then lets the base decide which driver logged off.
            if (state.Value)
                loginLogoffButton.NameId = Resource.String.logoff;
            else
                loginLogoffButton.NameId = Resource.String.login;

            // time-to-time notify all adapters to invalidate data & update themselves.
            application.SendBroadcast("notify.adapter.data.changed");

            // check which driver has logged off & handle accordingly
            base.LoginStateChanged(state);
        }

        public override void ShowHome()
        {
            // Delegates to the view manager's home navigation.
            viewManager.ShowHome();
        }

        public override void UpdateEldHome()
        {
            // The home menu adapters re-read their badge counts on this broadcast.
            application.SendBroadcast("notify.adapter.data.changed");
        }

        /// <summary>
        /// Shows a plain alert over the current owner activity with the message behind a fixed
        /// prefix and a single Close button.
        /// </summary>
        public override void ShowAlertMessage(string message)
        {
            // locals.
            string message_ = "Placeholder for " + message;

            AlertDialog.Builder builder = new AlertDialog.Builder(viewManager.Owner);
            AlertDialog alert = builder.SetPositiveButton(Resource.String.buttonClose,
                (EventHandler<DialogClickEventArgs>)null).SetMessage(message_).Create();
            alert.Show();
        }

        /// <summary>
        /// Show driver details.
        /// </summary>
        public override void ShowDriverDetails(string driverId)
        {
            // locals.
            var driver_ = (eldService as ELDService).GetDriver(driverId);

            // safe verify password.
            ShowVerifyPasswordView(driver_, () =>
            {
                // Runs only after the driver passes password verification; the cancel path opens
                // the driver panel for the same driver.
                try
                {
                    var args_ = new Bundle();

                    // Without a driver or driver info the details view is still opened, with an
                    // empty bundle.
                    if (driver_ != null && driver_.DriverInfo != null)
                    {
                        // The home address is split on commas and only the first two parts are
                        // passed: "A,B,C" gives address1 "A" and address2 "B", while an address
                        // without a comma sets neither key.
                        string[] addr = driver_.DriverInfo.HomeAddress.Split(',');

                        args_.PutString("driverId", driver_.DriverID);
                        args_.PutString("drivername", driver_.Realname);
                        args_.PutString("profile", driver_.DriverInfo.ELDRegulationName);
                        args_.PutString("license_number", driver_.DriverInfo.LicenseNumber);
                        // Expiry is passed as text in month/day/year form.
                        args_.PutString("license_exp", driver_.DriverInfo.LicenseExpiry.ToString("MM/dd/yyyy"));
                        if (addr.Length > 1)
                        {
                            args_.PutString("address1", addr[0]);
                            args_.PutString("address2", addr[1]);
                        }
                        args_.PutString("email", driver_.DriverInfo.Email);
                        args_.PutString("phone", driver_.DriverInfo.Phone);
                    }
                                               
                    viewManager.ShowView((int)CyritroViewType.ELDDriverDetails, args_);

                }
                catch (Exception ex)
                {
                    // Errors are logged and the details view is not shown.
                    Logger.Error(this, ex);
                }

            }, () =>
            {
                // show driver panel for this driver
                ShowDriverPanel(driverId);
            }, application.GetString(Resource.String.buttonBack));
        }

        /// <summary>
        /// Hourly refresh timer
        /// </summary>
        private void StartUiRefreshTimer()
        {
            // Schedules one task, named by this.ToString(), with UI_VALID_DURATION and the
            // expiration handler; while refreshTimerEnabled is set further calls add nothing, so
            // many refresh requests lead to a single redraw.
            if (taskService != null && !refreshTimerEnabled)
            {
                taskService.AddTask(this.ToString(), UI_VALID_DURATION, HandleUIRefreshCoolDownTimerExpiration, true);
                refreshTimerEnabled = true;
            }
        }

        /// <summary>
        /// Callback when the UI timer expires
        /// </summary>
        /// <param name="task"></param>
        protected virtual void HandleUIRefreshCoolDownTimerExpiration(ScheduleTask task)
        {
            // Forces a redraw by invalidating the options menu; the menu is recreated and
            // CreateDriverStatusDashboard fills it. The task is then removed and the flag reset so
            // the next request can schedule again.
            refreshDriverDashboard(true);
            if (taskService != null)
            {
                taskService.RemoveTask(this.ToString());
                refreshTimerEnabled = false;
            }
        }

        /// <summary>
        /// Refresh driver dashboad
        /// </summary>
        public override void RefreshDriverDashboard()
        {
            // Public entry point for refreshes; the thread id is logged because callers arrive
            // from service threads, and the work is posted to the UI thread.
            Logger.Log(this, ELDService.EldLogMask, "RefreshDriverDashboard - ThreadId={0}", System.Threading.Thread.CurrentThread.ManagedThreadId);

            UIThreadRunnable.RunOnUiThread(() =>
            {
                StartUiRefreshTimer();
            });
        }

        /// <summary>
        /// With an owner activity, forceRedraw only invalidates the options menu, while false fills
        /// the existing menu items from the current driver; with no owner the floating status view
        /// is updated instead.
        /// </summary>
        private void refreshDriverDashboard(bool forceRedraw = true)
        {
            if (viewManager.Owner != null)     // making sure the activity is running before refreshing
            {
                if (forceRedraw)
                {
                    viewManager.Owner.InvalidateOptionsMenu();
                }
                else
                {
                    if (eldDriverStatusMenu != null)
                    {
                        // When ELD is disabled the dashboard group is hidden and the rest of the
                        // refresh, including the ELD button and broadcast, is skipped.
                        if (!IsEldEnabled)
                        {
                            eldDriverStatusMenu.SetGroupVisible(Resource.Id.driver_group, false);
                            return;
                        }

                        Logger.Log(this, ELDService.EldLogMask, "refreshDriverDashboard");

                        // During a DOT inspection the whole menu is emptied and nothing else is
                        // drawn.
                        if (isDOTInspection)
                        {
                            eldDriverStatusMenu.Clear();
                            return;
                        }

                        // set indicator icon.
                        IMenuItem eldIndicatorItem = eldDriverStatusMenu.FindItem(Resource.Id.driver_group_eld_indicator_icon);
                        // The icon is cleared before the same drawable instance is set again so
                        // the item applies it anew.
                        eldIndicatorItem.SetIcon(null);
                        eldIndicatorItem.SetIcon(EldIndicatorIcon);
                        eldIndicatorItem.SetTitle(Resource.String.label_460);

                        // driver bundle
                        ELDDriverUser driver = eldService.GetDriver();
                        // With no current driver, the configuration can ask to show a logged-in
                        // driver instead of the empty state.
                        if (driver == null && (eldService as ELDService).eldConfiguration.InactiveDriverOption == InactiveDriverOptionType.ShowLoggedInDrivers)
                            driver = (eldService as ELDService).GetPossibleActiveDriver(false);

                        // Both icons draw for the driver id they hold; null makes them show the
                        // no-driver state.
                        if (driver == null)
                        {
                            DriverInitialsIcon.DriverId = null;
                            DriverStatusIcon.DriverId = null;
                        }
                        else
                        {
                            DriverInitialsIcon.DriverId = driver.DriverID;
                            DriverStatusIcon.DriverId = driver.DriverID;
                        }

                        eldDriverStatusMenu.SetGroupVisible(Resource.Id.driver_group, true);

                        // set driver name
                        IMenuItem driverInitials = eldDriverStatusMenu.FindItem(Resource.Id.driver_group_driver_initials);
                        driverInitials.SetIcon(null);
                        driverInitials.SetIcon(DriverInitialsIcon);
                        // The driver name item is enabled only with a driver present and not while
                        // the EMS is connected and the vehicle is moving.
                        driverInitials.SetEnabled(driver != null && (!eldService.EMSConnectionState || !eldService.IsInMotion));

                        // set driver status
                        IMenuItem driverStatus = eldDriverStatusMenu.FindItem(Resource.Id.driver_group_driver_status);
                        // Status is selectable only with driver info, and not for an exempt ELD
                        // driver unless that driver is non-CDL exempt: exempt ELD plus non-CDL
                        // exempt gives enabled, exempt ELD alone gives disabled.
                        driverStatus.SetEnabled(driver != null && driver.DriverInfo != null &&
                            (!(driver.IsExemptDriver && driver.IsELDDriver) || driver.IsDriverNonCDLExempt));
                        if (driver != null)
                        {
                            driverInitials.SetTitle(driver.Realname);                            
                            // Exempt and non-ELD drivers get the exempt label appended to their
                            // name.
                            if (driver.IsExemptDriver || !driver.IsELDDriver)
                            {
                                driverInitials.SetTitle($"{driverInitials.TitleFormatted} - {application.ApplicationContext.GetString(Resource.String.statusExempt)}");
                            }

                            // ELD drivers show the plain status string with the status icon, or
                            // just the exempt label with no icon; non-ELD drivers show the longer
                            // text from GetDriverStatusCodeText.
                            if (driver.IsELDDriver)
                            {
                                var text = GetDriverStatusCodeText(driver);

                                if (driver.IsExemptDriver)
                                {
                                    driverStatus.SetIcon(null);
                                    driverStatus.SetTitle(application.ApplicationContext.GetString(Resource.String.statusExempt));
                                }
                                else
                                {
                                    driverStatus.SetIcon(null);
                                    driverStatus.SetIcon(DriverStatusIcon);
                                    driverStatus.SetTitle(ELDHelper.GetStatusString(driver.Status, driver));
                                }                                
                            }
                            else
                            {
                                var text = GetDriverStatusCodeText(driver);
                                driverStatus.SetTitle(text);
                                driverStatus.SetIcon(DriverStatusIcon);
                            }
                        }
                        else
                        {
                            // No driver: the status item shows N/A or Unauthorized Driving, and
                            // the name item becomes the ELD login prompt.
                            var text = GetDriverStatusCodeText(driver);
                            driverStatus.SetIcon(null);
                            driverStatus.SetTitle(text);
                            driverInitials.SetTitle(application.GetString(Resource.String.eld_login));
                        }
                    }

                    // The ELD button and adapter broadcast are refreshed even when no dashboard
                    // menu is attached.
                    HideShowEldButton(IsMainEldMenuAvailable());

                    // Notify listeners that data has changed
                    application.SendBroadcast("notify.adapter.data.changed");
                }
            }
            else
            {
                // unable to update driver dashboard because the app is pushed to the backgroud, therefore
                // there is no driver dashboard. Update floating status box.
                if (floatingStatusView != null)
                    floatingStatusView.UpdateDriverDetails();                
            }            
        }

        ///<summary>
        /// Returns the drawable id of the icon shown for a driver status
        /// </summary>
        public int GetStatusIcon(Cyritro.Service.ELD.StatusCode status)
        {
            // Maps a status to its dashboard drawable; Off Duty and Inactive share one icon, and
            // any unmapped status falls back to the on-duty icon with a debug log.
            int statusCode = 0;

            switch (status)
            {
                case StatusCode.PersonalUseOn:
                    statusCode = Resource.Drawable.eld_personal_conveyance;
                    break;
                case StatusCode.OnDuty:
                    statusCode = Resource.Drawable.eld_onduty_live;
                    break;
                case StatusCode.OffDuty:
                case StatusCode.DutyStatusInactive:
                    statusCode = Resource.Drawable.eld_offduty;
                    break;
                case StatusCode.Driving:
                    statusCode = Resource.Drawable.eld_driving_live;
                    break;
                case StatusCode.DutyStatusOnDutyDriving:
                    statusCode = Resource.Drawable.eld_driving_live_excluded;
                    break;
                case StatusCode.SleeperBerth:
                    statusCode = Resource.Drawable.eld_sleeper;
                    break;
                case StatusCode.YardMoveOn:
                    statusCode = Resource.Drawable.eld_yard_move;
                    break;
                case StatusCode.ExemptDriving:
                    statusCode = Resource.Drawable.eld_exempt_driving;
                    break;
                default:
                    statusCode = Resource.Drawable.eld_onduty_live;
                    Logger.Debug(TAG, "default status, this is a problem!!");
                    break;
            }

            return statusCode;
        }

        protected override void ShowNonDriverLogoffDialog(Action action, string driverId)
        {
            // Shows the logoff confirmation for the given driver through the shared confirmation
            // object.
            ViewManager viewManager_ = viewManager;

            //calls for the Logoff dialog.
            eldLogOffConfirmation.showLogOffConfirmationDialog(viewManager_, driverId);
        }

        /// <summary>
        /// The completion action runs after the driver confirms the logoff dialog.
        /// </summary>
        public override void ShowLogoffDialog(string driverID, bool autoOffDuty, Action actionHandlerCompleteLogoff)
        {
            // logoff driver.
            ELDDriverLogoffDialog driverLogoffDlg_ = new ELDDriverLogoffDialog(driverID, this, autoOffDuty);
            driverLogoffDlg_.AfterOKAction = actionHandlerCompleteLogoff;
            driverLogoffDlg_.Show();
        }

        /// <summary>
        /// Logoff step that prompts for unsigned logs: skipped while the current driver is moving;
        /// with no unsigned logs or the prompt disabled it goes straight to the DVIR callback;
        /// otherwise Yes opens the logs and anything else leads to the unsigned-logs warning path.
        /// </summary>
        public override void ShowSignLogsDialog(string driverId, Action actionHandlerShowDvirDialog = null, bool signLogsPromptEnabled = true)
        {
            // If eld is moving, exit
            if (EldMovingState.Value && eldService.DriverID.Equals(driverId))
                return;

            // Check for unsigned logs
            bool hasUnsignedLogs = DriverHasUnsignedLogs(driverId);
            bool ShowDriverLogsPrompt = (signLogsPromptEnabled && hasUnsignedLogs);

            if (!ShowDriverLogsPrompt)
            {
                if (actionHandlerShowDvirDialog != null)
                    actionHandlerShowDvirDialog();
            }
            else
            {
                // Prompt to show driver logs and sign
                Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
                string ApplicationContext = context.ApplicationContext.GetString(Resource.String.alert);
                string msg = context.ApplicationContext.GetString(Resource.String.there_are_unsigned_logs);
                string yes = context.ApplicationContext.GetString(Resource.String.btYes);
                string no = context.ApplicationContext.GetString(Resource.String.btNo);

                var buttonsTexts_ = new List<string>() { no,  yes };
                // Stored so VehicleMoveStateChanged can dismiss this prompt only when it belongs
                // to the driver in motion.
                signlogsDialogDriverID = driverId;
                signLogsDialog = new CommonDialog(ApplicationContext, buttonsTexts_)
                    .AddContent(msg, false, -1);
                signLogsDialog.AutoHideSeconds = Timeout_30_Seconds;

                signLogsDialog.ShowDialog(result =>
                {
                    // Cleared first so the motion handler never dismisses an already answered
                    // prompt.
                    signLogsDialog = null;
                    if (result.ButtonResult.Equals(yes))
                    {
                        // Choosing Yes opens the logs and does not run the DVIR callback here.
                        ShowDriverLogs(driverId, false);
                    }
                    else
                    {
                        EvaluateAndShowUnsighedLogsWarning(driverId, actionHandlerShowDvirDialog);
                    }
                });
            }
        }


        public override void ShowDvirDialog(Action actionHandlerShowLogoffDialog)
        {
            // Check if DVIR inspection is enabled
            DvirService _dvirService = ServiceContainer.GetService<DvirService>();
            // The trip-inspection prompt needs both the DVIR service and the ELD setting for
            // inspections at login and logout; otherwise logoff continues at once.
            bool isDvirEnabled = _dvirService.Enabled;
            bool isDVIREnabled = eldService.IsEnableDvirTripInspectionAtLogInOut;
            bool ShowDvirDialog = (isDvirEnabled && isDVIREnabled);

            if (!ShowDvirDialog)
            {
                if (actionHandlerShowLogoffDialog != null)
                    actionHandlerShowLogoffDialog();
            }
            else
            {
                // Prompt to start the trip inspection before logout
                Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
                string logoutText = context.ApplicationContext.GetString(Resource.String.logout_log_off);
                string msg = context.ApplicationContext.GetString(Resource.String.logout_dvir_message);
                string yes = context.ApplicationContext.GetString(Resource.String.btYes);
                string no = context.ApplicationContext.GetString(Resource.String.btNo);

                var buttonsTexts_ = new List<string>() { no, yes };
                CommonDialog dialog = new CommonDialog(logoutText, buttonsTexts_)
                    .AddContent(msg, false, -1);
                dialog.AutoHideSeconds = Timeout_30_Seconds;

                dialog.ShowDialog(result =>
                {
                    if (result.ButtonResult.Equals(yes))
                    {
                        // The logoff continuation is handed to the DVIR service before the trip
                        // inspection view opens; No or auto-hide runs the continuation directly.
                        _dvirService.PostDvirLogoutAction = actionHandlerShowLogoffDialog;
                        viewManager.ShowView((int)CyritroViewType.DVIR_TI, null);
                    }
                    else
                    {
                        if (actionHandlerShowLogoffDialog != null)
                        {
                            actionHandlerShowLogoffDialog();
                        }
                    }
                });
            }
        }

        /// <param name="eldTransferLogsInfoMessage"></param>
        public override void HandleTransferLogresponse(ELDTransferLogsInfoMessage eldTransferLogsInfoMessage)
        {
            // Shows the result of a DOT log transfer: success gets a green title bar and failure a
            // red one, while other codes give an empty message with the default bar; the base
            // handler runs after the dialog is shown.
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
            Logger.Debug(TAG, "eldTransferLogsInfoMessage " + eldTransferLogsInfoMessage.responseCode);

            CommonDialog detailInfoDialog = null;
            string okText = context.GetString(Resource.String.buttonClose);
            string button_Details = context.GetString(Resource.String.transfer_details);
            string transferInfoResponseMessage = "";
            string transferInfoDialogTitleView = context.GetString(Resource.String.eld_transfer_logs_title);
            Android.Graphics.Color? titleBarColor = null;
            ELDDriverUser driver = eldService.GetDriver(eldTransferLogsInfoMessage.DriverId);
            if (eldTransferLogsInfoMessage.responseCode == DOTTransferLogsResponseCode.Success)
            {
                transferInfoResponseMessage = string.Format(context.GetString(Resource.String.transfer_log_info_driver_message), driver.Realname);
                titleBarColor = context.Resources.GetColor(Resource.Color.buttongreen);
            }
            else if (eldTransferLogsInfoMessage.responseCode == DOTTransferLogsResponseCode.Failed)
            {
                transferInfoResponseMessage = string.Format(context.GetString(Resource.String.transfer_log_info_error_driver_message), driver.Realname);
                titleBarColor = context.Resources.GetColor(Resource.Color.buttonred);
            }

            var buttonsTexts_ = new List<string>() { okText };
            // A Details button is offered except on the logs list view, and it opens the driver's
            // logs in DOT inspection mode.
            if (viewManager.ViewId != (int)CyritroViewType.ELDDriverLogsList)
                buttonsTexts_.Insert(0, button_Details);

            detailInfoDialog = new CommonDialog(transferInfoDialogTitleView, buttonsTexts_)
                .AddContent(transferInfoResponseMessage, false, -1);

            if (titleBarColor != null)
                detailInfoDialog.SetTitleBarBackground((Android.Graphics.Color)titleBarColor);
            detailInfoDialog.AutoHideSeconds = Timeout_30_Seconds;
            detailInfoDialog.ShowDialog(r =>
            {
                if (r.ButtonResult == button_Details)
                    ShowDriverLogs(eldTransferLogsInfoMessage.DriverId, dotInspection: true);
            });

            base.HandleTransferLogresponse(eldTransferLogsInfoMessage);
        }

        /// <param name="eldPinResetInfoMessage"></param>
        public override void ShowResetPinMessage(ELDPinResetInfoMessage eldPinResetInfoMessage)
        {
            // Only success and fail codes produce a dialog; any other response code shows nothing.
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
            Logger.Debug(TAG, "eldPinResetInfoMessage " + eldPinResetInfoMessage.responseCode);

            CommonDialog resetPinResponseDialog = null;
            if (eldPinResetInfoMessage.responseCode == ELDPinResetInfoMessage.ResetPinResponseCode.success)
            {
                string pinResetResponseMessage = context.GetString(Resource.String.reset_pin_succes_message_for_driver);
                resetPinResponseDialog = new CommonDialog("", new List<string>()
                {
                    context.GetString(Resource.String.buttonClose)
                }).AddContent(pinResetResponseMessage, false, -1);
            }
            else if (eldPinResetInfoMessage.responseCode == ELDPinResetInfoMessage.ResetPinResponseCode.fail)
            {
                string reserVehicleClaimStatusResponseMessage = context.GetString(Resource.String.eld_pin_reset_failed);
                resetPinResponseDialog = new CommonDialog("", new List<string>()
                {
                    context.GetString(Resource.String.buttonClose)
                }).AddContent(reserVehicleClaimStatusResponseMessage, false, -1);
            }

            if (resetPinResponseDialog != null)
            {
                resetPinResponseDialog.ShowDialog();
            }
        }

        protected override void HandleLoginResponse(ELDDriverInfoMessage response)
        {
            // The base handler processes the response before any UI feedback is shown.
            base.HandleLoginResponse(response);
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();

            if (response.responseCode == HOSResponseCode.Success)
            {
                // Success shows a toast with the driver's first and last name and refreshes the
                // ELD button and adapters.
                Toast toast = PopupToast.MakeText(context, context.GetString(Resource.String.Logged_into_ELD), string.Format("{0} {1}",
                response.Firstname, response.Lastname),
                ToastLength.Short);
                toast.Show();

                CheckIsDriver();
            }

            else if (response.driverFailCode == HOSDriverFailCode.AlreadyLoggedIn)
            {                
                // When the credentials are already in use, the dialog names the driver that holds
                // them.
                var driver = eldService.GetDriver(response.DriverID);

                CommonDialog dialog = new CommonDialog(context.GetString(Resource.String.login_failed), new List<string>()
                    {
                        context.GetString(Resource.String.buttonClose)
                    })
                    .AddContent(String.Format(context.GetString(Resource.String.Credentials_aleady_in_use), driver.Realname), false, -1);

                dialog.ShowDialog();
            }
        }

        protected override void ShowDriverNotAuthenticatedDialog(ELDDriverUser driver)
        {
            string Logout = Application.Context.GetString(Resource.String.logoff);
            string Close = Application.Context.GetString(Resource.String.buttonClose);

            // Logout runs the non-driver logout for this driver; Close or auto-hide after 30
            // seconds leaves the session as it is.
            CommonDialog dialog = new CommonDialog(Application.Context.GetString(Resource.String.driver_not_authenticated), new List<string>()
                {
                    Logout, Close
                })
                .AddContent(Application.Context.GetString(Resource.String.auto_logoff_confirm_message), false, -1);
            dialog.AutoHideSeconds = Timeout_30_Seconds;

            dialog.ShowDialog(r =>
            {
                if (r.ButtonResult.Equals(Logout))
                {
                    ProcessNonDriverLogout(driver, false);
                }
            });


        }

        protected void CheckIsDriver()
        {
            // Updates the ELD button visibility and tells adapters to redraw after a login.
            HideShowEldButton(IsMainEldMenuAvailable());

            // check driver
            application.SendBroadcast("notify.adapter.data.changed");
        }

        /// <summary>
        /// Show confirm password view for the current driver
        /// </summary>
        public override void ShowVerifyPasswordView(ELDDriverUser driver)
        {
            // Opens the user confirmation without success or cancel actions.
            ELDUserConfirmation.ShowELDUserConfirmation(driver, this);
        }

        /// <summary>
        /// Show reassign current drive time confirmation for the current driver
        /// </summary>
        public override void ShowReassignCurrentDriveTimeView(ELDDriverUser driver, Action yesAction, Action noAction)
        {
            // Yes/No form, used when the driver chooses whether drive time is reassigned.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                ELDReassignCurrentDriveTimeConfirmation reassignCurrentDriveTimeConfirmation = new ELDReassignCurrentDriveTimeConfirmation(driver, yesAction, noAction);
                reassignCurrentDriveTimeConfirmation.ShowYesNo();
            });
        }

        /// <summary>
        /// Show reassign current drive time confirmation for the current driver
        /// </summary>
        public override void ShowReassignCurrentDriveTimeView(ELDDriverUser driver, ELDDriverUser coDriver, Action yesAction)
        {
            // OK-only form, naming both driver and co-driver.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                ELDReassignCurrentDriveTimeConfirmation reassignCurrentDriveTimeConfirmation = new ELDReassignCurrentDriveTimeConfirmation(driver, coDriver, yesAction);
                reassignCurrentDriveTimeConfirmation.ShowOk();
            });
        }

        /// <summary>
        /// Show confirm password view.
        /// </summary>
        public override void ShowVerifyPasswordView(ELDDriverUser driver, Action success, Action cancel, string cancelText, bool useTimeout = false)
        {
            // Posted to the UI thread; success and cancel run from the confirmation, and
            // useTimeout is passed through.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                ELDUserConfirmation.ShowELDUserConfirmation(driver, this, success, cancel, cancelText, useTimeout);
            });
        }

        public override void ShowWrongPasswordPopup(Action action)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
                CommonDialog wrongPWDDialog = new CommonDialog(null, new List<string>()
                {
                    context.GetString(Resource.String.try_again)
                })
                .AddContent(context.GetString(Resource.String.wrong_password), false, -1);

                // A null or empty result, from closing without a button, returns to Home; the Try
                // Again button runs the retry action.
                wrongPWDDialog.ShowDialog(result =>
                {
                    if (string.IsNullOrEmpty(result.ButtonResult))
                        ShowHome();
                    else
                        action();
                });
            });


        }

        /// <summary>
        /// Show confirm password view.
        /// </summary>
        public override void ShowOldPasswordPopup(Action retryAction, Action<string> oldPasswordAction)
        {
            // Shows the login-failed confirmation with the retry and old-password actions.
            ELDLoginFailedConfirmation.ShowELDLoginFailedConfirmation(this, retryAction, oldPasswordAction);
        }

        /// <summary>
        /// Show the diagnostic page
        /// </summary>
        public override void ShowELDDiagnostic()
        {
            // Opens the diagnostic view with no arguments.
            viewManager.ShowView((int)CyritroViewType.ELDDiagnostic, null);
        }

        protected override void ShowExemptStatusDialog(string DriverID)
        {
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
            string msg = context.GetString(Resource.String.require_exempt_driver_label);

            // Information only: a Close button, 30-second auto-hide and no result handling.
            CommonDialog dialog = new CommonDialog("", new List<string>() { context.GetString(Resource.String.buttonClose) })
                .AddContent(msg, false, -1);
            dialog.AutoHideSeconds = Timeout_30_Seconds;

            dialog.ShowDialog();
        }

        protected override void ShowNonCDLExemptPrompt(Action YesAction)
        {
            // Strings are read before posting to the UI thread; only Yes runs the action, while No
            // and auto-hide do nothing.
            Context appContext = (Context)ServiceContainer.GetService<Android.App.Application>();
            string msg = appContext.GetString(Resource.String.eld_non_cdl_exempt_prompt);
            string yesText = appContext.GetString(Resource.String.btYes);
            string noText = appContext.GetString(Resource.String.btNo);

            UIThreadRunnable.RunOnUiThread(() =>
            {
                CommonDialog dialog = new CommonDialog(appContext.GetString(Resource.String.driving_status_title), new List<string>()
                {
                    yesText, noText
                }).AddContent(msg, false, -1);
                dialog.AutoHideSeconds = Timeout_30_Seconds;

                dialog.ShowDialog(res =>
                {
                    if (res.ButtonResult.Equals(yesText))
                        YesAction();
                });
            });
        }

        protected override void ShowNonCDLExemptCancelledPrompt()
        {
            // Non-CDL exemption cancelled notice, closed by button or after 30 seconds.
            Context appContext = (Context)ServiceContainer.GetService<Android.App.Application>();
            string msg = appContext.GetString(Resource.String.eld_non_cdl_exempt_cancelled);
            string okText = appContext.GetString(Resource.String.buttonClose);

            UIThreadRunnable.RunOnUiThread(() =>
            {
                CommonDialog dialog = new CommonDialog(appContext.GetString(Resource.String.driving_status_title), new List<string>() { okText })
                    .AddContent(msg, false, -1);
                dialog.AutoHideSeconds = Timeout_30_Seconds;

                dialog.ShowDialog();
            });
        }
        /// <summary>
        /// Show a view with arguments
        /// </summary>
        /// <param name="viewId"></param>
        /// <param name="args"></param>
        protected override void ShowView(int viewId, viewArgs args)
        {
            // locals
            var viewArgs_ = new Bundle();
            // Copies only boolean and string entries into the bundle; values of other types are
            // dropped.
            foreach (var key in args.Keys)
            {
                if (args.IsBoolean(key))
                    viewArgs_.PutBoolean(key, args.GetBoolean(key, false));
                else if (args.IsString(key))
                    viewArgs_.PutString(key, args.GetString(key));

            }
            viewManager.ShowView(viewId, viewArgs_);
        }
        /// <summary>
        /// Fully opaque (255) when enabled and about half transparent (128) when disabled.
        /// </summary>
        public void UpdateImageViewStyle(ImageView imageButton)
        {
            if (imageButton != null)
            {
                // dim the image when disabled.
                if (imageButton.Enabled)
                {
                    imageButton.SetAlpha(255);
                }
                else
                {
                    imageButton.SetAlpha(128);
                }
            }
        }

        /// <summary>
        /// Show log sign form.
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="signedDate"></param>
        /// <param name="action"></param>
        public override void ShowLogSignForm(string driverId, DateTime signedDate, Action<bool> action)
        {
            // An unknown driver id shows a toast and stops; otherwise the sign form opens and
            // reports its outcome through the bool callback.
            ELDDriverUser driver_ = (eldService as ELDService).GetDriver(driverId);
            if (driver_ == null)
            {
                Toast toast_ = PopupToast.MakeText(application.ApplicationContext, "Driver Not Found", string.Format("The driver {0} is not existed!", driverId), ToastLength.Short);
                toast_.Show();

                return;
            }

            ELDLogSignFormDialog.ShowELDLogSignFormDialog(driver_, this, action, signedDate);
        }

        /// <summary>
        /// Sign drivers log.
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="signedDate"></param>
        /// <param name="isSigned"></param>
        public override void SignLog(string driverId, DateTime signedDate, bool isSigned)
        {
            (eldService as ELDService).DriverSignLog(driverId, signedDate, isSigned);
        }

        public override void ShowUnsignedLogsWarning(Action afterAction = null)
        {
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();

            // Stored in signLogsDialog, the same field as the sign-logs prompt, so the motion
            // check applies to it using the last driver id saved by ShowSignLogsDialog.
            signLogsDialog = new CommonDialog(context.GetString(Resource.String.unsigned_logs_title), new List<string>()
            {
                context.GetString(Resource.String.unsigned_logs_buttonText)
            }).AddContent(context.GetString(Resource.String.unsigned_logs_warning), false, -1);
            signLogsDialog.AutoHideSeconds = Timeout_30_Seconds;
            signLogsDialog.ShowDialog(result =>
            {
                // The after-action runs however the warning closes, including the 30-second
                // auto-hide.
                signLogsDialog = null;
                if (afterAction != null)
                    afterAction();
            });
        }

        /// <param name="driverId"></param>
        /// <param name="minutesShort"></param>
        public override void ShowShiftRestIncompleteMessage(string driverId, int minutesShort)
        {
            // Locals
            string message = string.Format(application.GetString(Resource.String.workday_restbreak_required),
                eldService.GetDriver(driverId).Realname, string.Format("{0:D0}:{1:00}", minutesShort / 60, minutesShort % 60));

            // Show warning dialog
            ShowRestIncompleteMessage(driverId, message);
        }

        /// <param name="driverId"></param>
        /// <param name="minutesShort"></param>
        public override void ShowCycleRestIncompleteMessage(string driverId, int minutesShort)
        {
            // Locals
            string message = string.Format(application.GetString(Resource.String.workweek_restbreak_required),
                eldService.GetDriver(driverId).Realname, string.Format("{0:D0}:{1:00}", minutesShort / 60, minutesShort % 60));

            // Show warning dialog
            ShowRestIncompleteMessage(driverId, message);

        }

        /// <summary>
        /// Shared by the shift and cycle rest warnings, whose callers format the shortfall as hours
        /// and minutes: 125 gives "2:05". No opens the logoff dialog; any other result, including
        /// auto-hide, switches the driver to automatic on-duty and then asks about unsigned logs.
        /// </summary>
        private void ShowRestIncompleteMessage(string driverId, string message)
        {
            // Locals
            Context context = (Context)ServiceContainer.GetService<Android.App.Application>();
            string yes = context.GetString(Resource.String.btYes);
            string no = context.GetString(Resource.String.btNo);

            // Saved together with the dialog so motion dismisses the warning only for this driver.
            incompleteRestWarningDriverId = driverId;
            incompleteRestwarningDialog = new CommonDialog(context.GetString(Resource.String.driving_rest_break_title), new List<string>()
            {
                no, yes
            }).AddContent(message, false, -1);
            incompleteRestwarningDialog.AutoHideSeconds = Timeout_30_Seconds;

            incompleteRestwarningDialog.ShowDialog(result =>
            {
                incompleteRestwarningDialog = null;

                if (result.ButtonResult == no)
                {
                    ActionHandlerShowLogoffDialog(driverId);
                }
                else
                {
                    var driver = eldService.GetDriver(driverId);
                    SwitchAutoOnDutyStatus(driver);

                    ShowSignLogsDialog(driverId, null, true);
                }
            });
        }

        protected override void ShowExemptDrivingStatusReminder(ELDDriverUser user)
        {
            // The driver's exempt-driving label is inserted into the reminder text; the dialog can
            // be closed early or auto-hides after 30 seconds.
            string statusLabel = user.DriverInfo.ExemptDrivingLabel;

            UIThreadRunnable.RunOnUiThread(() =>
                {
                    CommonDialog dialog = new CommonDialog(" ", new List<string>()
                    {
                        application.GetString(Resource.String.buttonClose)
                    })
                    .AddContent(string.Format(application.GetString(Resource.String.driving_status_exampt_warning_mins), statusLabel), false, -1);
                    dialog.AllowCloseDialog = true;
                    dialog.AutoHideSeconds = Timeout_30_Seconds;
                    dialog.ShowDialog();
                });
        }

        protected override void ShowChangeToOnDutyDialog()
        {
            // Logout cannot happen in Driving status: the confirmation moves the current driver to
            // On Duty and then checks whether the sign-logs prompt applies, or shows a toast when
            // the change is refused.
            Action unableToChange = () =>
            {
                PopupToast.MakeText(application.ApplicationContext, "Change Status", string.Format("Cannot be in Drive Status at Logout."), ToastLength.Short).Show();
            };

            Action changed = () =>
            {
                CheckSignLogsPromptEnabled();
            };

            ELDStatusChangeConfirmation eldStatusChangeConfirmationLogOutInfo = new ELDStatusChangeConfirmation(this, changed, unableToChange);
            eldStatusChangeConfirmationLogOutInfo.Show(eldService.DriverID, StatusCode.OnDuty);
        }

        /// <summary>
        /// Show change status screen. This method is called from other plug-ins.
        /// </summary>
        public override void ShowChangeStatus(string driverID)
        {
            // start new status change window.
            Intent intent_ = new Intent(Android.App.Application.Context, typeof(ELDDriverStatusSelectionWrapperActivity));
            // Starts a separate activity as a new task kept out of recents, so other plug-ins can
            // open it without an activity context; the driver id goes in the parCoDriverID extra.
            intent_.AddFlags(ActivityFlags.NewTask);
            intent_.AddFlags(ActivityFlags.ExcludeFromRecents);
            intent_.PutExtra("parCoDriverID", driverID);
            Android.App.Application.Context.StartActivity(intent_);
        }

        public void AssignStatus(string driverId, StatusCode statusCode)
        {
            // Logs the requested status and passes the assignment straight to the service, without
            // the position check that ChangeStatus makes.
            Logger.Debug(TAG, "AssignStatus = " + statusCode);
            (eldService as ELDService).AssignDutyStatus(driverId, statusCode);
        }

        /// <summary>
        /// Changes the driver status, asking for a manual location when the position is not compliant.
        /// </summary>
        /// <param name="driverId"></param>
        /// <param name="statusCode"></param>
        /// <param name="note"></param>
        /// <param name="isAutoStatus"></param>
        /// <param name="showToast"></param>
        public override void ChangeStatus(string driverId, StatusCode statusCode, string note, bool isAutoStatus = false, bool showToast = true, IELDVehicleSnapshot snapshot = null, bool changeToSelectedDriver = false)
        {
            // Optionally makes the given driver current first, then decides whether the change
            // needs a manual location. The persisted flag defaults to true; automatic On Duty and
            // Driving changes count as compliant, and none, unauthorized, login and logout
            // statuses always do.
            if (changeToSelectedDriver && !string.IsNullOrEmpty(driverId))
                eldService.DriverID = driverId;

            // Example: flag false and a manual Sleeper Berth change opens the manual-location
            // dialog; flag false and an automatic Driving change is applied directly.
            bool isPositionCompliant = MainSettings.GetBool(IS_POSITION_COMPLIANT, true);

            switch (statusCode)
            {
                case StatusCode.OnDuty:
                case StatusCode.Driving:
                    isPositionCompliant |= isAutoStatus;
                    break;
                case StatusCode.DutyStatusNone:
                case StatusCode.UnauthorizedOnDuty:
                case StatusCode.UnauthorizedDriving:
                case StatusCode.LogIn:
                case StatusCode.LogOut:
                    isPositionCompliant = true;
                    break;
            }

            // position compliance logic

            if (isPositionCompliant)
            {
                UpdateStatusChange(driverId, statusCode, note, isAutoStatus, snapshot);
                if (showToast) ShowStatusToast(statusCode, driverId);
            }
            else
            {
                // A snapshot is taken when the dialog opens, so the status change records the
                // vehicle data from the moment of the request rather than after the driver types.
                snapshot = snapshot ?? ELDVehicleSnapshot.GetVehicleSnapshot();

                new ELDManualLocationDialog(string.Empty, driverId, statusCode, note, snapshot)
                    .ShowDialog(DriverStatusManualLocationDialogResultHandler);
            }
        }

        /// <summary>
        /// Called after a driver status is set, either manually or automatically
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="driverId"></param>
        private void ShowStatusToast(StatusCode statusCode, string driverId = "")
        {
            // Shows the colored status toast only while a driver remains logged in; statuses with
            // no case produce no toast. Off Duty checks the current driver's break timer, not the
            // driver passed in.
            if (eldService.AtLeastOneDriverRemains)
            {
                string message = string.Empty;
                int color = 0;

                switch (statusCode)
                {
                    case StatusCode.OffDuty:
                        if (eldService.GetDriver().BreakTimer.IsInRestBreak())
                            message = application.GetString(Resource.String.TOAST_REST);
                        else
                            message = application.GetString(Resource.String.off_duty);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.OnDuty:
                        message = application.GetString(Resource.String.ON_DUTY);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.SleeperBerth:
                        message = application.GetString(Resource.String.TOAST_SLEEPER);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.Driving:
                        message = application.GetString(Resource.String.DRIVING);
                        color = Resource.Color.Driving;
                        break;
                    case StatusCode.DutyStatusOnDutyDriving:
                        message = application.GetString(Resource.String.ONDUTY_DRIVING);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.YardMoveOn:
                        message = application.GetString(Resource.String.YARD_MOVE);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.DutyStatusOnDutyDrivingForTrueUpVehiclePositioning:
                        message = application.GetString(Resource.String.TOAST_TRUE_UP);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.ExemptDriving:
                        message = application.GetString(Resource.String.EXEMPT_DRIVING);
                        color = Resource.Color.exempt;
                        break;
                    case StatusCode.DutyStatusExemptDrivingEnded:
                        message = application.GetString(Resource.String.EXEMPT_DRIVING_ENDED);
                        color = Resource.Color.exempt;
                        break;
                    case StatusCode.PersonalUseOn:
                        message = application.GetString(Resource.String.PC_ENTERED);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.DutyStatusPersonalExempt:
                        message = application.GetString(Resource.String.PC_EXEMPT_ENTERED);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.DutyStatusInactive:
                        message = application.GetString(Resource.String.TOAST_INACTIVE);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.PersonalSelection:
                        {
                            // Personal selection names the driver's exempt label when the driver
                            // has the exempt personal conveyance option, otherwise the standard
                            // personal conveyance text.
                            string appendage2 = application.GetString(Resource.String.Personal_Conveyance);
                            if (!string.IsNullOrEmpty(driverId))
                            {
                                var driver = eldService.GetDriver(driverId);
                                if (driver.DriverInfo != null && driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.ExemptPersonalConveyance))
                                {
                                    appendage2 = driver.DriverInfo.ExemptDrivingLabel;
                                }
                            }
                            message = string.Format(application.GetString(Resource.String.PC_ENTERED2), appendage2);
                            color = Resource.Color.offduty;
                            break;
                        }
                }

                if (!string.IsNullOrEmpty(message))
                {
                    UIThreadRunnable.RunOnUiThread(delegate
                    {
                        ChangeStatusToast(application, message, color, ToastLength.Short).Show();
                    });
                }

            }
        }

        public void ChangeStatus_Obs(string driverId, StatusCode statusCode, string note)
        {
            // Applies the change with no position-compliance check, then shows the same toast
            // table as ShowStatusToast, but without the Inactive and personal-selection cases.
            UpdateStatusChange(driverId, statusCode, note);

            if (eldService.AtLeastOneDriverRemains)
            {
                string message = string.Empty;
                int color = 0;

                switch (statusCode)
                {
                    case StatusCode.OffDuty:                        
                        if (eldService.GetDriver().BreakTimer.IsInRestBreak())
                            message = application.GetString(Resource.String.TOAST_REST);
                        else
                            message = application.GetString(Resource.String.off_duty);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.OnDuty:
                        message = application.GetString(Resource.String.ON_DUTY);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.SleeperBerth:
                        message = application.GetString(Resource.String.TOAST_SLEEPER);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.Driving:
                        message = application.GetString(Resource.String.DRIVING);
                        color = Resource.Color.Driving;
                        break;
                    case StatusCode.DutyStatusOnDutyDriving:
                        message = application.GetString(Resource.String.ONDUTY_DRIVING);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.YardMoveOn:
                        message = application.GetString(Resource.String.YARD_MOVE);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.DutyStatusOnDutyDrivingForTrueUpVehiclePositioning:
                        message = application.GetString(Resource.String.TOAST_TRUE_UP);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.ExemptDriving:
                        message = application.GetString(Resource.String.EXEMPT_DRIVING);
                        color = Resource.Color.exempt;
                        break;
                    case StatusCode.DutyStatusExemptDrivingEnded:
                        message = application.GetString(Resource.String.EXEMPT_DRIVING_ENDED);
                        color = Resource.Color.exempt;
                        break;
                    case StatusCode.PersonalUseOn:
                        message = application.GetString(Resource.String.PC_ENTERED);
                        color = Resource.Color.offduty;
                        break;
                    case StatusCode.DutyStatusPersonalExempt:
                        message = application.GetString(Resource.String.PC_EXEMPT_ENTERED);
                        color = Resource.Color.offduty;
                        break;
                }

                if (!string.IsNullOrEmpty(message))
                {
                    UIThreadRunnable.RunOnUiThread(delegate
                    {
                        ChangeStatusToast(application, message, color, ToastLength.Short).Show();
                    });
                }
            }
        }

        public Toast ChangeStatusToast(Context context, string text, int color, ToastLength duration = ToastLength.Short)
        {
            // Builds a toast from a custom layout with the text, a background from the color
            // resource id, and placement along the bottom edge across the full width.
            Toast toast = new Toast(context);
            LayoutInflater inflater = (LayoutInflater)Application.Context.GetSystemService(Context.LayoutInflaterService);
            View view = inflater.Inflate(Resource.Layout.eld_changestatus_alert, null);
            TextView textView = (TextView)view.FindViewById(Resource.Id.textView1);
            textView.Text = text;
            view.SetBackgroundColor(((Android.Content.Context)application).Resources.GetColor(color));
            toast.View = view;
            toast.Duration = duration;
            toast.SetGravity(GravityFlags.Bottom | GravityFlags.FillHorizontal, 0, 0);

            return toast;
        }
        /// <summary>
        /// Raise an audible alert to the user when audible alerts are enabled.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="message"></param>
        public void RaiseAudibleAlert(Context context, string message)
        {
            // Speaks the message through a text-to-speech service when the configuration enables
            // audible alerts; otherwise nothing happens.
            if (eldService.eldConfiguration.EnableAudibleAlerts)
            {
                Intent intent = new Intent(context, typeof(TextToSpeechService));
                intent.PutExtra("audible_message", message);

                application.StartService(intent);
            }
        }

        /// <summary>
        /// Shows the timer toast.
        /// </summary>
        private void ShowTimerButtonClicked(object sender, EventArgs e)
        {
            // Shows a toast with fixed timer text.
            PopupToast.MakeText(application.ApplicationContext, "TIMER", "30:00", ToastLength.Short).Show();
        }

        /// <summary>
        /// Asks an idle driver whether to end the activity: No, or a vehicle in motion, restarts
        /// the inactivity timer; Yes and no answer both change the driver to On Duty using the
        /// end-of-motion snapshot, each with a different flag, and only Yes restarts the timer.
        /// </summary>
        public override void ShowDrivingStatusReminder(string driverID)
        {
            // locals.
            ELDDriverUser driver_ = eldService.GetDriver(driverID);
            // An unknown driver id ends the call before the screen is woken.
            if (driver_ == null) return;

            if(screenManager == null) screenManager = Evteza.ServiceContainer.GetService<Cyritro.Pwm.IScreenManager>();
            if(!screenManager.IsScreenOn) screenManager.TurnOnDisplay(Cyritro.Pwm.PowerCase.Other);

            UIThreadRunnable.RunOnUiThread(() =>
                {
                    Context context_ = (Context)ServiceContainer.GetService<Android.App.Application>();
                    
                    string noText = context_.GetString(Resource.String.btNo);
                    string yesText = context_.GetString(Resource.String.btYes);

                    // An open reminder is reused, so repeated reminders do not stack dialogs.
                    if (driverStatusReminderDialog == null)
                    {
                        string title = context_.GetString(Resource.String.confirm_end_activity);
                        string content = string.Format(context_.GetString(Resource.String.confirm_off_duty), driver_.Realname);

                        driverStatusReminderDialog = new CommonDialog(title, new List<string>()
                            {
                                noText,
                                yesText
                            }).AddContent(content, false, -1);
                        driverStatusReminderDialog.AutoHideSeconds = Timeout_60_Seconds;

                    }

                    // The ringtone starts only when it is not already playing.
                    if (!Cyritro.Ringtone2.This.IsPlaying)
                        Cyritro.Ringtone2.This.Play(0);

                    driverStatusReminderDialog.ShowDialog((res) =>
                    {
                        // Answers are matched by button text; a null result or null button text
                        // counts as neither Yes nor No.
                        bool noAction = (res != null && res.ButtonResult != null && res.ButtonResult.Equals(noText));
                        bool yesAction = (res != null && res.ButtonResult != null && res.ButtonResult.Equals(yesText));

                        if (noAction || eldService.IsInMotion)
                        {
                            eldService.driverInactivityTimer.StartInactivityTimer();
                            driver_.LastActivity = Clock.UtcNow;
                        }
                        else if (yesAction)
                        {
                            ChangeStatus(driverID, StatusCode.OnDuty, false, true, EndMotionSnapshot);
                            eldService.driverInactivityTimer.StartInactivityTimer();
                            driver_.LastActivity = Clock.UtcNow;
                        }
                        else
                        {
                            ChangeStatus(driverID, StatusCode.OnDuty, true, true, EndMotionSnapshot);
                        }
                        // Cleared after any answer so the next reminder builds a new dialog.
                        driverStatusReminderDialog = null;
                    });
                });
        }

        public override void ShowCoDriverStillOnDuty(string coDriverID)
        {
            // Unknown co-driver ids show nothing; otherwise a buttonless alert auto-hides after 5
            // seconds and the ringtone plays.
            ELDDriverUser coDriver = eldService.GetDriver(coDriverID);
            if (coDriver != null)
            {
                UIThreadRunnable.RunOnUiThread(() =>
                {
                    Context context_ = (Context)ServiceContainer.GetService<Android.App.Application>();
                    string message_ = string.Format(context_.GetString(Resource.String.driver_timer_co_driver_on_duty), coDriver.Realname);
                    var dialog = new CommonDialog(context_.GetString(Resource.String.driver_timer_alert), null)
                        .AddContent(message_, false, -1);
                    dialog.AutoHideSeconds = 5;
                    dialog.AllowCloseDialog = true;
                    dialog.ShowDialog();
                    Cyritro.Ringtone2.This.Play(0);
                });
            }
        }

        public override void DriverTimeCalcComplete(Tuple<string, bool, bool> args)
        {
            // Tuple layout: driver id, whether driving time was updated, and whether the
            // recalculation came from a status change.
            string driverID = args.Item1;
            bool drivingTimeUpdated = args.Item2;
            bool recalculatedOnStatusChange = args.Item3;
            try
            {

                // Only the current driver affects the UI: without updated driving time the
                // dashboard refresh is scheduled, and with it the violation state is shown.
                if (!string.IsNullOrEmpty(driverID) && eldService.DriverID == driverID)
                {
                    if (!drivingTimeUpdated)
                        StartUiRefreshTimer();
                    else
                    {
                        ELDDriverUser drivingDriver = eldService.GetDriver();
                        if (drivingDriver != null)
                            ShowDriverTimeViolationState(drivingDriver.ViolationStatus, drivingDriver.ViolationTimeUTC, drivingDriver.IsBigDayExempt && !drivingDriver.IsTakingBigDay);
                    }
                }

                // do we need to send a new HoS message?
                OnDriverTimeCalculated(driverID, recalculatedOnStatusChange);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        public override void DriverTimeExemptionExceded(ELDDriverUser driver)
        {
            // Alerts in three ways, dialog, ringtone and optional speech, and then refreshes the
            // dashboard.
            string message = application.GetString(Resource.String.driver_30min_exempt_violation_limit);

            CommonDialog dialog = new CommonDialog(application.GetString(Resource.String.driver_time_expired),
                new List<string>()
                {
                    application.GetString(Resource.String.buttonClose)
                }).AddContent(message, false, -1);
            dialog.AutoHideSeconds = Timeout_60_Seconds;

            if (!Cyritro.Ringtone2.This.IsPlaying)
                Cyritro.Ringtone2.This.Play(0);

            dialog.ShowDialog();

            // play audible alert
            RaiseAudibleAlert(application, message);

            RefreshDriverDashboard();
        }
        /// <summary>
        /// Shows a colored toast and optional speech for the current driver's time risk. The toast
        /// appears only in the statuses each case lists, while Normal and unknown states never show
        /// one; the dashboard refresh runs whenever a driver exists.
        /// </summary>
        public override void ShowDriverTimeViolationState
            (DriverTimeRiskViolationStatus state, DateTime time, bool isBigDayExempt)
        {
            // locals.
            bool showToast_ = true;
            int colorID = Resource.Color.DriverTimeDefault;
            string message = null;
            string appendage = null;
            // Time left until the limit, inserted into the at-risk messages: a limit 90 minutes
            // away formats as "01:30:00".
            TimeSpan timeLeft = time.Subtract(Clock.UtcNow);
            ELDDriverUser driver = eldService.GetDriver();

            // show special message depending on the state.
            if (driver != null)
            {
                switch (state)
                {
                    // driving 14-15 hours.
                    case DriverTimeRiskViolationStatus.DriveTimeAtRisk: 
                        showToast_ = driver.Status == StatusCode.Driving; 
                        colorID = Resource.Color.DriverTimeDanger;
                        message = string.Format(application.GetString(Resource.String.approaching14_15), timeLeft);
                                                                         
                        appendage = application.GetString(Resource.String.insert_break);
                        break;

                    // driving 15 - 16 hours. 
                    case DriverTimeRiskViolationStatus.OnDutyTimeAtRisk:
                        showToast_ = driver.Status == StatusCode.Driving || driver.Status == StatusCode.OnDuty;
                        colorID = Resource.Color.DriverTimeDanger;
                        message = string.Format(application.GetString(Resource.String.approaching15_16), timeLeft);
                        appendage = isBigDayExempt ? application.GetString(Resource.String.insert_skip) : application.GetString(Resource.String.insert_break);
                        break;

                    // driving 60 - 72 hours. 
                    case DriverTimeRiskViolationStatus.CycleTimeAtRisk:
                        showToast_ = driver.Status == StatusCode.Driving || driver.Status == StatusCode.OnDuty;
                        colorID = Resource.Color.DriverTimeDanger;
                        message = string.Format(application.GetString(Resource.String.approaching60_72), timeLeft);
                        appendage = isBigDayExempt ? application.GetString(Resource.String.insert_skip) : application.GetString(Resource.String.insert_break);
                        break;

                    // driving 15 - 16 in violation. 
                    case DriverTimeRiskViolationStatus.DriveTimeViolation:
                        showToast_
                            = driver.Status == StatusCode.Driving; 
                        colorID = Resource.Color.DriverTimeInViolation;
                        message = application.GetString(Resource.String.driver_time_limited_15_16_violation);
                        appendage = application.GetString(Resource.String.take_break);
                        // A drive-time violation while driving also opens the violation dialog
                        // besides the toast.
                        if (showToast_)
                        {
                            UIThreadRunnable.RunOnUiThread(() =>
                            {
                                var dialog = new ELDDriveViolationDialog();
                                dialog.ShowMessage();
                            });
                        }
                        break;

                    // driving 60 - 72 in violation. 
                    case DriverTimeRiskViolationStatus.CycleTimeViolation:
                        showToast_
                            = driver.Status == StatusCode.Driving;
                        colorID = Resource.Color.DriverTimeInViolation;
                        message = application.GetString(Resource.String.driver_time_urgent_60_72_violation);
                        appendage = application.GetString(Resource.String.take_break);
                        break;

                    // time exceded.
                    case DriverTimeRiskViolationStatus.BreakTimeViolation:
                        showToast_
                            = driver.Status == StatusCode.Driving;
                        colorID = Resource.Color.DriverTimeInViolation;
                        message = application.GetString(Resource.String.driver_time_exceded_violation);
                        appendage = application.GetString(Resource.String.take_break);
                        break;

                    // time ok.
                    case DriverTimeRiskViolationStatus.BreakTimeAtRisk: 
                        showToast_ = driver.Status == StatusCode.Driving || driver.Status == StatusCode.OnDuty;
                        colorID = Resource.Color.DriverTimeDanger;
                        message = application.GetString(Resource.String.driver_time_ok_violation);
                        appendage = "";
                        break;

                    case DriverTimeRiskViolationStatus.OnDutyTimeViolation:
                        showToast_ = driver.Status == StatusCode.Driving || driver.Status == StatusCode.OnDuty;
                        colorID = Resource.Color.DriverTimeInViolation;
                        message = application.GetString(Resource.String.driver_time_out_of_range);
                        appendage = "";
                        break;
                    // any.
                    case DriverTimeRiskViolationStatus.Normal:
                    default: showToast_ = false; break;
                }

                // A message is needed as well as showToast_; the appendage is joined with a space
                // and the same text is spoken.
                if (showToast_ && !string.IsNullOrEmpty(message))
                {
                    UIThreadRunnable.RunOnUiThread(() =>
                    {
                        string messageText = string.Format("{0} {1}", message, appendage);
                        ChangeStatusToast(application, messageText, colorID, ToastLength.Short).Show();   
                        // Audible alarm if driver is moving
                        RaiseAudibleAlert(application, messageText);
                    });
                }

                RefreshDriverDashboard();
            }
            else
            {
                Logger.Debug(TAG, "Driver is null");
            }
        }

        #region Notifications

        protected override void ShowBigDayNotification()
        {
            // Posted to the UI thread; closable and auto-hidden after 10 seconds, with no action
            // on the result.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                string msg = Android.App.Application.Context.GetString(Resource.String.big_day_exempt_warning);
                var dialog = new CommonDialog("", new List<string>()
                {
                    Android.App.Application.Context.GetString(Resource.String.buttonClose)
                });
                dialog.AllowCloseDialog = true;
                dialog.AutoHideSeconds = 10;

                var bigDlg = dialog.AddContent(msg, false, -1);
                bigDlg.ShowDialog((r) => 
                {
                });
            });
        }

        #endregion

        #region Screen Resource Getters

        /// <summary>
        /// Returns the color id for the nav bar background based on the theme
        /// </summary>
        internal int getActionBarBackgroundColorIDFromTheme()
        {
            // The result depends only on night mode: dark or light nav bar background.
            int colorId_ = 0;

            // null check.
            if (colorId_ == 0)
            {
                colorId_ = isNightMode ? Resource.Color.nav_bar_bg_dark : Resource.Color.nav_bar_bg_light;
            }

            return colorId_;
        }


        /// <summary>
        /// Return the highlight color for the actionbar based on the theme
        /// </summary>
        internal Color getTextColorPrimaryIDFromTheme()
        {
            // Uses the theme's primary text color when it resolves, otherwise a night or day
            // highlight color; it reads activity resources, so an owner activity must be attached.
            int colorId_ = getResourceIdFromTheme(Android.Resource.Attribute.TextColorPrimary);
            if (colorId_ == 0)
            {
                colorId_ = isNightMode ? Resource.Color.actionbar_highlight_text_color_dark : Resource.Color.actionbar_highlight_text_color_light;
            }

            return activity.Resources.GetColor(colorId_);
        }


        /// <summary>
        /// Resolves a theme attribute to a resource id on the activity theme; when the result is
        /// itself an attribute reference it is resolved again through the application theme, and an
        /// unresolved attribute gives 0.
        /// </summary>
        internal int getResourceIdFromTheme(int attrId)
        {
            int resourceId_ = 0;

            // locals.
            var tv = new TypedValue();

            // resolve.
            activity.Theme.ResolveAttribute(attrId, tv, true);

            if ((Int64)tv.Type != 0)
            {
                if (tv.Type == DataType.Attribute)
                {
                    application.Theme.ResolveAttribute(tv.ResourceId, tv, true);
                }

                resourceId_ = tv.ResourceId;
            }

            return resourceId_;
        }

        

        /// <summary>
        /// Night mode comes from the shared theme utilities.
        /// </summary>
        protected bool isNightMode => ThemeUtils.This.IsNightMode;

        #endregion
        /// <summary>
        /// Power compliance test. Compares engine hours with the recorded trip time of the last 24 hours.
        /// </summary>
        protected void PowerComplianceMonitoring(BoolState obj)
        {
            // Engine Hours malfunction
            var vehicle = (eldService as ELDService).CurrentVehicle;
            // Power malfunction check over the last 24 hours of trips: for each trip it takes the
            // engine-hour minutes minus the clock minutes, keeps only positive differences, and
            // logs the "P" malfunction when their sum exceeds 30 minutes; otherwise the code is
            // cleared.
            var driverLogs = eldService.GetDriverTripsForLast24Hours();

            if (vehicle != null && driverLogs.Any())
            {
                decimal totalOdometerMinutes = 0;

                // Trips with a missing end, an unassigned edit, or a yard move or personal
                // selection start are skipped. Example: 1.0 engine hours over a 45-minute trip
                // adds 15; two such trips total 30 and clear, three total 45 and log.
                foreach (var fItr in driverLogs)
                {
                    // vialations must be mutually exclusive
                    if (fItr.Start != null && fItr.End != null &&
                        fItr.Start.EditType != DriverLogEditType.Unassigned && fItr.End.EditType != DriverLogEditType.Unassigned &&
                        fItr.Start.Status != StatusCode.YardMoveOn && fItr.Start.Status != StatusCode.PersonalSelection)
                    {
                        // find the difference between the engine hours and the trip duration as decimal
                        var diff = (fItr.End.EngineHours - fItr.Start.EngineHours) * 60 - (decimal)(fItr.EndTimeUTC - fItr.StartTimeUTC).TotalMinutes;

                        // add as long as above 0 in this way it does not act negative to the total odoMinutes
                        totalOdometerMinutes += diff > 0 ? diff : 0;
                    }
                }

                // the total amount in decimal allowed before event is created
                if (totalOdometerMinutes > 30)
                {
                    logDiagnosticMalfunction("P", ELDDiagnosticEventCode.MALFUNCTION_LOGGED, 
                        ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_power, "Ts2999");

                    // Returning here keeps the clear call below from running right after a log.
                    return;
                }
            }
            // either exist below threashold or are nothing
            clearDiagnosticMalfunction("P");
        }

        /// <summary>
        /// Keeps the troubleshoot codes of the active "1" diagnostic in step with the reported
        /// codes: cleared codes are removed and new error codes added. An event with no codes left
        /// is cleared, while new errors log the diagnostic only when no "3" event is active.
        /// </summary>
        protected void PowerDiagnosticComplianceMonitoring(List<TSCode> troubleshootCodes)
        {
            var mev = eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "1").FirstOrDefault();
            if (mev != null)
            {
                foreach (var itr in troubleshootCodes)
                {
                    if (!itr.InErrorState)
                        mev.TroubleshootCode.Remove(itr.Code);
                    else if (itr.InErrorState && !mev.TroubleshootCode.Contains(itr.Code))
                        mev.TroubleshootCode.Add(itr.Code);
                }
            }

            // Mutates the caller's list so only codes in error are logged below.
            troubleshootCodes.RemoveAll(x => !x.InErrorState);

            if (mev != null && mev.TroubleshootCode.Count == 0)
            {
                clearDiagnosticMalfunction("1");
            }
            else if (troubleshootCodes.Count > 0 && !(eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "3").Count() > 0))
            {
                logDiagnosticMalfunction("1", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED, ELDDiagnosticEventType.DIAGNOSTIC,
                    Resource.String.eld_malfunction_power_diagnostic, troubleshootCodes.Select(x => x.Code).ToList());
            }
        }

        protected void EngineSyncComplianceMonitoring(BoolState obj)
        {
            // A timestamp that was never set (MinValue) never logs the engine malfunction; a set
            // timestamp 30 or more minutes old logs "E", anything newer clears it.
            DateTime emsDataTimestamp = ServiceContainer.GetService<IHosEmsTranlatorService>().DataTimestamp;
            var isNoLog = (emsDataTimestamp > DateTime.MinValue.ToUniversalTime() && emsDataTimestamp.AddMinutes(30) <= Clock.UtcNow);

            if (isNoLog)
            {
                logDiagnosticMalfunction("E", ELDDiagnosticEventCode.MALFUNCTION_LOGGED,
                    ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_engine, "Ts3999");
            }
            else
            {
                clearDiagnosticMalfunction("E");
            }

            // Synchronize driver status icon if no engine data has been received for 15 seconds
            var TimeSinceMessage = Clock.UtcNow - emsDataTimestamp;
            // Separately from the malfunction, 15 or more seconds without engine data while marked
            // moving resets the moving state, and an unset timestamp always meets that condition.
            if (TimeSinceMessage.TotalSeconds >= 15 && EldMovingState.Value)
            {
                EldMovingState.Value = false;
            }
        }

        protected void TimingComplianceMonitoring(IntState minsDifference)
        {
            // A clock difference of 10 or more minutes logs the timing malfunction; below that it
            // is cleared.
            if (minsDifference.Value >= 10)
            {
                logDiagnosticMalfunction("T", ELDDiagnosticEventCode.MALFUNCTION_LOGGED,
                    ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_timing, "Ts4999");
            }
            else
                clearDiagnosticMalfunction("T");
        }

        /// <summary>
        /// A valid position resets tracking and persists its time; an invalid one past the distance
        /// limit marks the position non-compliant and accumulates minutes since the persisted last
        /// valid time. The compliance flag is persisted on every call and read by ChangeStatus.
        /// </summary>
        protected void PositioningComplianceMonitoring(PositioningComplianceObject pco)
        {
            var timeNow = Clock.UtcNow;
            var odometerMeters = pco.OdometerMeters;
            var complianceOccurrence = false;
            var isPositionCompliant = true;

            if (pco.IsValidPosition)
            {
                _lastValidPositionTimeUtc = timeNow;
                _lastValidPositionOdometerMeters = odometerMeters;
                _invalidPositionTimeElapsedMinutes = 0;
                // Stored as tick text so the time survives restarts; invalid-position handling
                // reads it back from settings rather than from the field.
                MainSettings.SetValue("lastValidPosition", _lastValidPositionTimeUtc.Ticks.ToString());
                MainSettings.SetBool(USE_MANUAL_LOCATION, false);
            }
            else
            {
                // A missing or unparsable setting leaves lastPositionTime at MinValue, which makes
                // the elapsed minutes very large.
                var lastValidPositionTime = MainSettings.GetValue("lastValidPosition", DateTime.MinValue.ToUniversalTime().Ticks.ToString());

                var lastPositionTime = DateTime.MinValue.ToUniversalTime();
                long ticks = 0;
                if (long.TryParse(lastValidPositionTime, out ticks))
                {
                    lastPositionTime = new DateTime(ticks, DateTimeKind.Utc);
                }

                // more than five miles driven since the last valid position
                if (odometerMeters - _lastValidPositionOdometerMeters > 8046.72021484375)
                {
                    isPositionCompliant = false;

                    var minuteDiff = timeNow - lastPositionTime;
                    // The whole span since the last valid position is added on each call: calls 20
                    // and 40 minutes after it add 20 and then 40, reaching 60.
                    _invalidPositionTimeElapsedMinutes += minuteDiff.TotalMinutes;

                    // Needs 60 accumulated minutes and an in-memory last valid time more than 24
                    // hours old; the MinValue start after a restart meets the second condition.
                    if (_invalidPositionTimeElapsedMinutes >= 60 && _lastValidPositionTimeUtc < Clock.UtcNow.AddHours(-24))
                    {
                        // A payload already carrying a malfunction message does not raise a new
                        // positioning malfunction.
                        if (pco.SmdpMessage == null || !(pco.SmdpMessage is ELDMalfunctionDiagnosticMessage))
                        {
                            complianceOccurrence = true;
                        }
                    }
                }
            }

            // Written even when nothing else changes, so a valid position restores compliance for
            // the next status change.
            MainSettings.SetBool(IS_POSITION_COMPLIANT, isPositionCompliant);

            if (complianceOccurrence)
            {
                logDiagnosticMalfunction("L", ELDDiagnosticEventCode.MALFUNCTION_LOGGED, 
                    ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_position_compliance, "Ts5999");
            }
            else
            {
                clearDiagnosticMalfunction("L");
            }
        }

        protected void DataRecordingComplianceMonitoring(List<TSCode> troubleshootCodes)
        {
            // When the first reported code is Ts6999 the "R" malfunction is logged once, without a
            // database save; otherwise the codes are synced onto the "3" diagnostic, as in the
            // power diagnostic handler.
            if (troubleshootCodes.Count > 0 && troubleshootCodes.FirstOrDefault().Code == "Ts6999")
            {
                if (!(eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "R").Count() > 0))
                {
                    logDiagnosticMalfunction("R", ELDDiagnosticEventCode.MALFUNCTION_LOGGED,
                        ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_data_recording_compliance, "Ts6999", false);
                }
            }
            else
            {
                var mev = eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "3").FirstOrDefault();
                if (mev != null)
                {
                    foreach (var itr in troubleshootCodes)
                    {
                        if (!itr.InErrorState)
                            mev.TroubleshootCode.Remove(itr.Code);
                        else if (itr.InErrorState && !mev.TroubleshootCode.Contains(itr.Code))
                            mev.TroubleshootCode.Add(itr.Code);
                    }
                }

                // Mutates the caller's list so only codes still in error are logged.
                troubleshootCodes.RemoveAll(x => !x.InErrorState);

                if (mev != null && mev.TroubleshootCode.Count == 0)
                {
                    clearDiagnosticMalfunction("3");
                }
                else if (troubleshootCodes.Count > 0 && !(eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "3").Count() > 0))
                {
                    logDiagnosticMalfunction("3", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED, ELDDiagnosticEventType.DIAGNOSTIC,
                        Resource.String.eld_malfunction_data_diagnostic, troubleshootCodes.Select(x => x.Code).ToList());
                }
            }
        }

        protected void UnidentifiedRecordsComplianceMonitoring(BoolState recalc)
        {
            string DiagnosticCode = "5";
            string DescriptionText = application.GetString(Resource.String.eld_malfunction_unidentified);

            bool isUnidentfiedErrorPresent = eldService.CurrentELDDiagnosticEvents.Where(x => x.Type == ELDDiagnosticEventType.MALFUNCTION).Count() > 0;

            DateTime nowUTC;
            DateTime last24HourUTC;

            // The service provides the end and start of the 24-hour log window; unauthorized logs
            // for the current vehicle are taken from eight days before the window start up to it,
            // ordered by time.
            eldService.GetLogDatesFromLogLengthLocalUTC(out nowUTC, out last24HourUTC);
            var currentVehicle = (eldService as ELDService).CurrentVehicle;
            var vehicleID = currentVehicle != null ? currentVehicle.VehicleID : string.Empty;
            var authorisedDriverLogs = eldService.GetUnauthorizedDriverLogs(last24HourUTC.AddDays(-8), last24HourUTC)
                .Where(x => x.VehicleID == vehicleID).OrderBy(x => x.StatusTime).ToList();
            var driverDurationMins = 0.0;

            // Total unauthorized driving over the whole range; under 15 minutes with the "5"
            // diagnostic active clears it.
            driverDurationMins = getTotalUnauthDrivingMins(authorisedDriverLogs);

            if (driverDurationMins < 15 && eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == DiagnosticCode).Count() > 0)
            {
                // remove diagnostic
                clearDiagnosticMalfunction(DiagnosticCode);
            }
            else if (eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == DiagnosticCode).Count() == 0)
            {
                // Start 8-day loop. If any day has 30 minutes or more of unidentified driving and no diagnostic present add diagnostic
                var StartDate = last24HourUTC.AddDays(-8);
                // Without an active "5" diagnostic, nine consecutive 24-hour windows are scanned
                // from the range start; the first window with 30 or more unauthorized driving
                // minutes logs the diagnostic and ends the scan.
                DateTime Date24Hour = StartDate;
                while (Date24Hour <= last24HourUTC)
                {
                    List<ELDDriverLogItem> authorisedDriverLogs24Hours = authorisedDriverLogs.Where(x => x.StatusTime >= Date24Hour && x.StatusTime < Date24Hour.AddHours(24)).ToList();

                    if (authorisedDriverLogs24Hours.Count > 0)
                    {
                        driverDurationMins = getTotalUnauthDrivingMins(authorisedDriverLogs24Hours);

                        if (driverDurationMins >= 30)
                        {
                            logDiagnosticMalfunction(DiagnosticCode, ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED, ELDDiagnosticEventType.DIAGNOSTIC, Resource.String.eld_malfunction_unidentified, "Ts7001");
                            break;
                        }
                    }

                    Date24Hour = Date24Hour.AddDays(1);
                }
            }
        }

        /// <summary>
        /// Sums unauthorized driving spans by pairing each UnauthorizedDriving item with the next
        /// UnauthorizedOnDuty item whose id is above the previous stop and whose time is not
        /// earlier. Driving at 10:00 ended at 10:20, then driving at 11:00 ended at 11:45, gives 20
        /// + 45 = 65; a start with no later stop adds nothing.
        /// </summary>
        double getTotalUnauthDrivingMins(List<ELDDriverLogItem> driverLogItems)
        {
            int startItemId = 0;
            int stopItemId = 0;

            double unauthDrivingMins = 0;

            if (driverLogItems.Count > 0)
            {
                var startItem = driverLogItems.Where(x => x.Status == StatusCode.UnauthorizedDriving).FirstOrDefault();

                // Add up starts and stop event durations
                while (startItem != null)
                {
                    startItemId = startItem.ID;
                    // The id check keeps one stop from closing two starts.
                    ELDDriverLogItem stopItem = driverLogItems.Where(x => x.ID > stopItemId && x.Status == StatusCode.UnauthorizedOnDuty && x.StatusTime >= startItem.StatusTime).FirstOrDefault();

                    if (stopItem != null)
                    {
                        stopItemId = stopItem.ID;
                        TimeSpan driverUseMinutes = stopItem.StatusTime - startItem.StatusTime;

                        unauthDrivingMins += driverUseMinutes.TotalMinutes;

                        // The next start must follow the stop in both id and time, so overlapping
                        // items are not counted twice.
                        startItem = driverLogItems.Where(x => x.ID > startItemId && x.StatusTime >= stopItem.StatusTime && x.Status == StatusCode.UnauthorizedDriving).FirstOrDefault();
                    }
                    else
                        startItem = null;
                }
            }

            return unauthDrivingMins;
        }

        protected override void DataTransferComplianceMonitoring(BoolState recalc)
        {
            // Data transfer compliance state is persisted: the next daily check time and whether
            // the "S" malfunction was last found.
            var strNextMalfunctionCheckUTC = MainSettings.GetValue("NextDataTransferCheckUTC");
            bool PreviousHasMalfunction = MainSettings.GetBool("HasDataTransferMalfunction", false);

            if (PreviousHasMalfunction)
            {
                // The Logic will remain malfunction state until compliance results in no Malfunction
                logDiagnosticMalfunction("S", ELDDiagnosticEventCode.MALFUNCTION_LOGGED,
                    ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_data_transfer, "Ts8999", true, false);
            }
            // Without a stored next-check time the check is due now; an unparsable value skips the
            // check for this call.
            long nextDataTransferCheckTicks = 0;
            if (string.IsNullOrEmpty(strNextMalfunctionCheckUTC))
                strNextMalfunctionCheckUTC = Clock.UtcNow.Ticks.ToString();

            if (long.TryParse(strNextMalfunctionCheckUTC, out nextDataTransferCheckTicks))
            {
                DateTime nextMalfunctionCheckUTC = new DateTime(nextDataTransferCheckTicks);
                checkDataTransferCompliance(nextMalfunctionCheckUTC);
            }
        }

        /// <summary>
        /// Ten or more message retries log the "4" diagnostic, and once the daily check is due,
        /// three or more "4" events in three days with no empty queue for three days log the "S"
        /// malfunction; fewer retries clear both codes, and zero retries records the queue as empty
        /// now.
        /// </summary>
        private void checkDataTransferCompliance(DateTime nextMalfunctionCheckUTC)
        {
            int MIN_MSG_RETRY_TOTAL_LIMIT = 10;
            long nextDataTransferCheckTicks = nextMalfunctionCheckUTC.Ticks;
            if (MsgRetryTotal.Value >= MIN_MSG_RETRY_TOTAL_LIMIT)
            {
                long LastQueueEmpty = 0;
                // A missing setting defaults to now, so MissedTransferPeriod starts near zero.
                long.TryParse(MainSettings.GetValue("LastQueueEmptyUTC", Clock.UtcNow.ToFileTimeUtc().ToString()), out LastQueueEmpty);
                DateTime LastQueueEmptyUTC = DateTime.FromFileTimeUtc(LastQueueEmpty);
                TimeSpan MissedTransferPeriod = Clock.UtcNow - LastQueueEmptyUTC;

                // data transfer diagnostics of the last 3 days
                var currentEvents = ((eldService as ELDService).GetAllMalfunctionDiagnosticEvents(Clock.UtcNow.AddDays(-3),
                    Clock.UtcNow)).Where(x => x.MalfunctionDiagnosticCode == "4");

                // Diagnostic for failure to transfer data in near real time 
                logDiagnosticMalfunction("4", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED,
                    ELDDiagnosticEventType.DIAGNOSTIC, Resource.String.eld_malfunction_data_transfer_near_real_time, "Ts8001", true, true);

                // The three-day evaluation runs at most once per scheduled check; the next check
                // is moved 24 hours ahead only here.
                if (nextMalfunctionCheckUTC <= Clock.UtcNow)
                {
                    // 3 or more diagnostics within 3 days and no empty queue for 3 days
                    if (currentEvents.Count() >= 3 && MissedTransferPeriod.TotalDays >= 3)
                    {
                        logDiagnosticMalfunction("S", ELDDiagnosticEventCode.MALFUNCTION_LOGGED,
                            ELDDiagnosticEventType.MALFUNCTION, Resource.String.eld_malfunction_data_transfer, "Ts8999");
                        // Persisted so DataTransferComplianceMonitoring can re-assert "S" on later
                        // calls without sending it again.
                        MainSettings.SetBool("HasDataTransferMalfunction", true);
                    }
                    else
                    {
                        clearDiagnosticMalfunction("S");
                        MainSettings.SetBool("HasDataTransferMalfunction", false);
                    }

                    nextDataTransferCheckTicks = Clock.UtcNow.AddHours(24).Ticks;

                }
            }
            else
            {
                if (MsgRetryTotal.Value == 0) // reset
                {
                    MainSettings.SetValue("LastQueueEmptyUTC", Clock.UtcNow.ToFileTimeUtc().ToString());
                }

                MainSettings.SetBool("HasDataTransferMalfunction", false);
                clearDiagnosticMalfunction("S");
                // Clear not sent in 24 hours
                clearDiagnosticMalfunction("4");
            }

            // Written on every call; if the check was not due the stored time stays the same.
            MainSettings.SetValue("NextDataTransferCheckUTC", nextDataTransferCheckTicks.ToString());
        }

        /// <summary>
        /// Does nothing while ELD is disabled. A code is logged when it is not active or when its
        /// active event is at least 24 hours old: it is sent to the service unless sendSMDP is
        /// false, and the local event is added or refreshed. The dashboard refresh runs in every
        /// enabled case.
        /// </summary>
        private void logDiagnosticMalfunction(string diagCode, ELDDiagnosticEventCode eventCode, ELDDiagnosticEventType type, int descriptionString, List<string> troubleshootCodes = null, 
            bool saveToDB = true, bool sendSMDP = true)
        {
            // check.
            if (!eldService.IsEldEnabled)
                return;

            try
            {
                Context context = ((Context)ServiceContainer.GetService<Android.App.Application>()).ApplicationContext;

                var isActive = eldService.CurrentELDDiagnosticEvents.FirstOrDefault(x => x.MalfunctionDiagnosticCode == diagCode);

                // Example: first call at 09:00 adds the event, a call at 15:00 the same day
                // changes nothing, and a call at 09:05 the next day sends it again and refreshes
                // the timestamp.
                if (isActive == null || (isActive != null &&
                    (isActive.EventDateTime <= Clock.UtcNow.AddHours(-24))))
                {
                    if (sendSMDP)
                        (eldService as ELDService).LogDiagnosticMalfunction(diagCode, eventCode, saveToDB);

                    // A new event goes straight into the shared list that the diagnostic view and
                    // the other monitors read.
                    if (isActive == null)
                    {
                        eldService.CurrentELDDiagnosticEvents.Add(new ELDDiagnosticEvent(context.GetString(descriptionString), diagCode, type, Clock.UtcNow, troubleshootCodes));
                    }
                    else
                    {
                        // Re-logging an existing event renews its 24-hour window.
                        isActive.EventDateTime = Clock.UtcNow;

                        if(troubleshootCodes != null)
                        {
                            // New troubleshoot codes are merged with the existing ones and
                            // duplicates removed.
                            isActive.TroubleshootCode.AddRange(troubleshootCodes);
                            isActive.TroubleshootCode = isActive.TroubleshootCode.Distinct().ToList();
                        }

                        // The malfunction dialog appears only when an existing malfunction is
                        // re-logged, not when one is first added.
                        if (type == ELDDiagnosticEventType.MALFUNCTION)
                        {
                            // dialog must be dismissed
                            if (malfunctionDialog != null)
                            {
                                malfunctionDialog.Dismiss();
                                malfunctionDialog = null;
                            }

                            // builder dialog.
                            malfunctionDialog = new CommonDialog(context.GetString(Resource.String.eld_malfunction_logged),
                                new List<string>()
                                {
                                    context.GetString(Resource.String.Client_Dialog_OK_Label)
                                })
                                .AddContent(context.GetString(Resource.String.eld_need_repair)
                                , false, -1);
                            // Any answer leads to the diagnostic view.
                            malfunctionDialog.ShowDialog(malfunctionDialogHandler);
                        }
                    }
                }

                // Refresh requests are throttled by StartUiRefreshTimer, so frequent monitor calls
                // do not redraw each time.
                RefreshDriverDashboard();
            }
            catch (Exception ex)
            {
                Logger.Error(TAG, ex);
            }
        }

        private void logDiagnosticMalfunction(string diagCode, ELDDiagnosticEventCode eventCode, ELDDiagnosticEventType type, int descriptionString, 
            string troubleshootCode = "", bool saveToDB = true, bool sendSMDP = true)
        {
            var tsCodes = new List<string>();
            tsCodes.Add(troubleshootCode);
            // Wraps the single troubleshoot code into a one-item list.
            logDiagnosticMalfunction(diagCode, eventCode, type, descriptionString, tsCodes, saveToDB, sendSMDP);
        }

        /// <summary>
        /// Whatever button was pressed, the diagnostic view opens.
        /// </summary>
        private void malfunctionDialogHandler(DialogResult result)
        {
            // Malfunction dialog, go to diagnostic view
            viewManager.ShowView((int)CyritroViewType.ELDDiagnostic, null);
        }

        /// <summary>
        /// Removes every event with the code and reports a cleared event of the matching kind,
        /// diagnostic or malfunction; with no active event nothing is reported, but the dashboard
        /// refresh still runs.
        /// </summary>
        private void clearDiagnosticMalfunction (string diagCode)
        {
            var current = eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == diagCode).FirstOrDefault();

            if (current != null)
            {
                var type = current.Type;
                eldService.CurrentELDDiagnosticEvents.RemoveAll(x => x.MalfunctionDiagnosticCode == current.MalfunctionDiagnosticCode);
                (eldService as ELDService).LogDiagnosticMalfunction(diagCode, type == ELDDiagnosticEventType.DIAGNOSTIC ? ELDDiagnosticEventCode.DIAGNOSTIC_CLEARED : ELDDiagnosticEventCode.MALFUNCTION_CLEARED, true);
            }

            RefreshDriverDashboard();
        }

        // Utility function that checks to see if there is a malfunction or diagnostic event present
        private bool DiagnosticEventExists(string diagCode)
        {
            // True when any current event carries the given code.
            return eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == diagCode).Count() > 0;
        }
        /// <summary>
        /// Low battery shows one dialog, reset to null when closed, and logs the "6" diagnostic on
        /// each call; the logging path then decides whether it is re-sent. Recovery clears the code
        /// and closes the dialog.
        /// </summary>
        protected override void LowBatteryDiagnosticHandle(bool lowBattery)
        {
            if (lowBattery)
            {
                
                if (lowBatteryDialog == null)
                {
                    string title = Application.Context.GetString(Resource.String.malfunction_power_dialog_title);
                    string message = Application.Context.GetString(Resource.String.malfunction_power_dialog_message);
                    string okText = Application.Context.GetString(Resource.String.buttonClose);

                    lowBatteryDialog = new CommonDialog(title, new List<string>() { okText })
                        .AddContent(message, false, -1)
                        .SetTitleBarBackground(Resource.Color.malfunction_red);
                    lowBatteryDialog.ShowDialog(r => lowBatteryDialog = null);
                }
                
                logDiagnosticMalfunction("6", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED,
                    ELDDiagnosticEventType.DIAGNOSTIC, Resource.String.eld_malfunction_power_data, "Ts9001");
            }
            else
            {
                // We do not want to resend Data diagnostics due to low power, Clear the DiagnosticEvent
                clearDiagnosticMalfunction("6");
                if(lowBatteryDialog != null)
                {
                    lowBatteryDialog.Dismiss();
                    lowBatteryDialog = null;
                }
            }
        }

        /// <summary>
        /// Kept so later motion updates reach the same stop dialog until it completes.
        /// </summary>
        ELDStopDialog stopDialog;

        /// <summary>
        /// Enabling requests unauthorized activity from the service. Disabling moves an unlocked
        /// driving driver to On Duty, directly when exempt and after a Yes-or-timeout prompt
        /// otherwise; with no unlocked driver, active unauthorized driving is ended.
        /// </summary>
        protected override void EldAutoDrivingStatusEnabled_StateChanged(bool enabled)
        {
            if (enabled)
            {
                (eldService as ELDService).RequestUnauthorisedActivity();
            }
            else
            {
                ELDDriverUser authDriver = eldService.GetDriver();
                if (authDriver != null && !authDriver.IsLocked)
                {
                    if (authDriver.Status == StatusCode.Driving)
                    {
                        string drivingNote = Application.Context.GetString(Resource.String.auto_driving_low_voltage);

                        if (authDriver.IsExemptDriver)
                        {
                            ChangeStatus(authDriver.DriverID, StatusCode.OnDuty, drivingNote, true /* auto */);
                        }
                        else
                        {
                            string title = Application.Context.GetString(Resource.String.malfunction_power_dialog_title);
                            string message = Application.Context.GetString(Resource.String.resume_on_duty);
                            string btnYes = Application.Context.GetString(Resource.String.btYes);
                            string btnNo = Application.Context.GetString(Resource.String.btNo);

                            // Any low-battery dialog is closed first, because this prompt reuses
                            // the same field.
                            if(lowBatteryDialog != null)
                            {
                                lowBatteryDialog.Dismiss();
                                lowBatteryDialog = null;
                            }
                            lowBatteryDialog = new CommonDialog(title, new List<string>() { btnNo, btnYes })
                                .AddContent(message, false, -1)
                                .SetTitleBarBackground(Resource.Color.malfunction_red);
                            lowBatteryDialog.AutoHideSeconds = Timeout_30_Seconds;
                            lowBatteryDialog.ShowDialog(r =>
                            {
                                // Yes or an empty result from auto-hide both resume On Duty; only
                                // No keeps the driving status.
                                if (r.ButtonResult.Equals(btnYes) || String.IsNullOrEmpty(r.ButtonResult))
                                {
                                    // switch current driver status to on duty
                                    ChangeStatus(authDriver.DriverID, StatusCode.OnDuty, drivingNote, true/* auto */);
                                }
                            });
                        }
                    }
                }
                else
                {
                    if (eldService.UnauthorizedDriver.Status == StatusCode.UnauthorizedDriving)
                    {
                        // end unauthorised driving
                        ChangeStatus(null, StatusCode.UnauthorizedOnDuty, true /* auto */, true, null);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the notification that unidentified logs exist, unless the driver's vehicle is moving.
        /// </summary>
        /// <param name="driverId"></param>
        protected override void ShowUnIdentifiedLogsExistNotification(string driverId)
        {
            // If eld is moving, exit
            if (EldMovingState.Value && eldService.DriverID.Equals(driverId))
                return;

            // Skipped while the current driver is moving; otherwise the notification opens over
            // the owner activity.
            ELDUnauthorizedDriverLogNotificationDialog unauthorizedDriverLogNotification = new ELDUnauthorizedDriverLogNotificationDialog(viewManager.Owner, this, driverId);
            unauthorizedDriverLogNotification.Show();
        }

        protected override void EmsConnectivityState_StateChanged(bool connected)
        {
            // After the base handler, the EMS diagnostic is re-evaluated and menu items are
            // enabled or disabled for the current motion state.
            base.EmsConnectivityState_StateChanged(connected);
            CheckEmsConnectivity();
            EnableDisableHomeMenu(eldService.IsInMotion);
        }

        public override bool IsBtOrBleAndConnecting()
        {
            // True only when the selected device channel is Bluetooth and its service is connected
            // or about to connect; no channel manager or selected channel gives false.
            bool isEnabledAndConnecting = false;
            // check for combined service channels (HR-743).
            Evteza.Client.Hub.IDeviceChannelManager dmc = Evteza.ServiceContainer.GetService<Evteza.Client.Hub.IDeviceChannelManager>();

            if (dmc != null && dmc.SelectedChannel != null)
            {
                isEnabledAndConnecting = dmc.IsBluetoothChannel();
                if (isEnabledAndConnecting)
                {
                    Cyritro.Bluetooth.BluetoothChannel ch = (Cyritro.Bluetooth.BluetoothChannel)dmc.SelectedChannel;
                    isEnabledAndConnecting = ch != null && 
                        (ch.Service.ConnectionState == Cyritro.Bluetooth.BluetoothConnectionState.Connected ||
                        ch.Service.IsGoingToConnect);
                }
            }                        

            return isEnabledAndConnecting;

        }

        protected override void IgnitionStateChanged(bool state)
        {
            // Ignition changes also re-evaluate the EMS connection diagnostic.
            base.IgnitionStateChanged(state);
            CheckEmsConnectivity();
        }

        /// <summary>
        /// Check to see if there are eld connection diagnostic errors
        /// </summary>
        private void CheckEmsConnectivity()
        {
            var ignitionState = Evteza.StateService.This.Find<Evteza.BoolState>("ignition");
            var emsConnectityState = Evteza.StateService.This.Find<Evteza.BoolState>("ems.connectivity");

            // Ignition on with no EMS connection clears the moving state and logs the "2"
            // diagnostic; any other combination clears it.
            if (!emsConnectityState.Value && ignitionState.Value)
            {
                EldMovingState.Value = false;
                logDiagnosticMalfunction("2", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED,
                    ELDDiagnosticEventType.DIAGNOSTIC, Resource.String.eld_malfunction_ems_device, "Ts3000");
            }
            else
                clearDiagnosticMalfunction("2");

        }
        protected override void ShowNewUnassignedPrecedingUsePrompt(ELDUnassignedUseItem udt)
        {
            // Asks the current driver to claim unassigned use shown in the driver's local time
            // zone, end time first and then start time; Yes notes and assigns the start item and,
            // when present, the end item.
            UIThreadRunnable.RunOnUiThread(() =>
            {
                ELDDriverUser driver_ = eldService.GetDriver();
                TimeZoneInfo driverTimeZone = eldService.GetDriverTimezoneInfo(driver_);
                string yesText = application.GetString(Resource.String.btYes);
                string noText = application.GetString(Resource.String.btNo);
                string title = application.GetString(Resource.String.unassigned_use_title);
                string message = string.Format(application.GetString(Resource.String.unassigned_use_message),
                    udt.EndTime.GetLocalTime(driverTimeZone),
                    udt.StartTime.GetLocalTime(driverTimeZone));

                CommonDialog confirmClaim_ = new CommonDialog(title, new List<string>()
                {
                    noText, yesText
                }).AddContent(message, false, -1);
                confirmClaim_.AutoHideSeconds = Timeout_60_Seconds;

                confirmClaim_.ShowDialog(r =>
                {
                    if (r.ButtonResult.Equals(yesText))
                    {
                        List<ELDDriverLogItem> logItems = new List<ELDDriverLogItem>();
                        // The driver id is read when Yes is pressed, so the logs go to whoever is
                        // current at that moment.
                        string driverId = eldService.DriverID;
                        udt.StartLogItem.Note = application.GetString(Resource.String.claim_unassigned);
                        logItems.Add(udt.StartLogItem);
                        if (udt.EndLogItem != null)
                        {
                            udt.EndLogItem.Note = application.GetString(Resource.String.claim_unassigned);
                            logItems.Add(udt.EndLogItem);
                        }
                        eldService.AssignLogsToDriver(logItems, driverId);
                        Logger.Debug(this, "New Preceding unassigned use claimed by driver", driverId, udt.StartLogItem, udt.EndLogItem);
                    }
                });
            });
        }

        /// <summary>
        /// Shows, updates or hides the stop dialog for unauthorised driving.
        /// </summary>
        /// <param name="show"></param>
        public override void ShowOrHideUnauthorisedDrivingViolation(bool show)
        {
            // locals.
            if (show)
            {
                // A new stop dialog is created when none exists or the last one completed; its
                // action opens Change Driver or Login. An open dialog only gets motion updates.
                if (stopDialog == null || stopDialog.Completed)
                {
                    stopDialog = new ELDStopDialog();

                    UIThreadRunnable.RunOnUiThread(() =>
                        stopDialog.ShowMessage(() =>
                        {
                            handleLoginClick();
                        }));
                }
                else
                    UIThreadRunnable.RunOnUiThread(() =>
                        stopDialog.IsMoving(true));

            }
            else
            {
                if (stopDialog != null && !stopDialog.Completed)
                {
                    UIThreadRunnable.RunOnUiThread(() =>
                        stopDialog.IsMoving(false));
                }
            }
        }

        void handleLoginClick()
        {
            // Opens Change Driver while any driver remains logged in, otherwise the login view.
            if (eldService.AtLeastOneDriverRemains)
                viewManager.ShowView((int)CyritroViewType.ELDChangeDriver, null);
            else
                viewManager.ShowView((int)CyritroViewType.ELDLogin, null);
        }

        /// <summary>
        /// Main call processing the manual location dialog after driver has clicked OK to save the manual location being 
        /// entered in this dialog for position compliance
        /// </summary>
        /// <param name="result"></param>
        private void DriverStatusManualLocationDialogResultHandler(ELDManualLocationDialogResult result)
        {
            // Submit stores the manual city and state and applies the status with a toast.
            // Otherwise, while moving, the "3" diagnostic is logged with Ts1010 unless one is
            // active, and the status is still applied, without a toast.
            if (result.Action == ELDManualLocationDialogAction.Submit)
            {
                // Driver was not moving and clicked OK
                eldService.SetManualLocation(true, result.City, result.State);
                UpdateStatusChange(result.DriverId, result.StatusCode, result.Annotation, false, result.snapshot);
                ShowStatusToast(result.StatusCode, result.DriverId);
            }
            else
            {
                // Driver did not enter manual location and clicked OK or clicked Cancel 
                if (eldService.IsInMotion)
                {
                    if (!(eldService.CurrentELDDiagnosticEvents.Where(x => x.MalfunctionDiagnosticCode == "3").Count() > 0))
                    {
                        List<string> tsCodes = new List<string>() { "Ts1010" };
                        logDiagnosticMalfunction("3", ELDDiagnosticEventCode.DIAGNOSTIC_LOGGED, ELDDiagnosticEventType.DIAGNOSTIC, Resource.String.eld_malfunction_data_diagnostic, tsCodes);
                    }
                }

                // The status change goes ahead even without a location, so the driver's requested
                // status is never dropped.
                UpdateStatusChange(result.DriverId, result.StatusCode, result.Annotation, false, result.snapshot);
            }
        }
    }
}
