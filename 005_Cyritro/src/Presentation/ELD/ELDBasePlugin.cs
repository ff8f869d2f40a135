/*
 * Bridges the ELD service to the app's views and menus: it reacts to login, driver, log-download,
 * ignition, motion, engine and retry-count events and turns them into duty-status changes, prompts
 * and view switches, leaving the actual screens to abstract members a derived class supplies. The
 * constructor subscribes to popup messages and motion, engine, retry-count and auto-driving
 * states. Build must then run to create the settings and the ELD service. Then the derived class
 * supplies the view manager through AddViewFactory, and Start wires the violation, big-day and
 * ignition handlers. A 10-second System.Timers.Timer re-checks drivers still marked Driving after
 * the vehicle stops and clears unassigned driving once the stop lasts long enough. The reminder
 * time, ignition-change time and last motion snapshot are persisted in MainSettings so they
 * survive restarts. Logout runs as a chain of callbacks: sign logs, then DVIR, then the logoff
 * dialog, then ActionHandlerCompleteLogoff.
 */
using System;

using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

using Cyritro;
using Cyritro.Views;
using Cyritro.Service;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Service.NavAPI;
using Cyritro.Qube;

namespace Cyritro.Presentation.ELD
{
    public abstract class ELDBasePlugin : CyritroPlugin
    {
        const string TAG = "ELDBasePlugin";

		protected IViewManager viewManager;

		protected IELDService eldService;
        protected MenuItem eldButton;
		protected MenuItem loginLogoffButton;
		protected int driverGroupResourceID;

		/// <summary>
		/// Risk-violation level pushed by the state service. It is subscribed in Start and
		/// unsubscribed in Stop, and each change is turned into a violation display for the active
		/// driver.
		/// </summary>
		protected IntState violationState;
		protected BoolState isBigDayState;
        protected IHosEmsTranlatorService emsTranslator;

		/// <summary>
		/// True while the ELD reports the vehicle moving. Every change runs
		/// VehicleMoveStateChanged, and the reminder timer reads it to tell whether a Driving
		/// status is stale.
		/// </summary>
		protected BoolState EldMovingState;
		protected BoolState EldPowerEngineState;
		/// <summary>
		/// Written with the current UTC tick count at the end of every
		/// DriverLogsDownloadCompleteHandle call, so each download completion produces a new state
		/// value even for the same driver.
		/// </summary>
		StringState logDownloadState;

        /// <summary>
        /// Total message retry count. Each change runs the data-transfer compliance check, but only
        /// while ELD is enabled and ignition is on.
        /// </summary>
        protected IntState MsgRetryTotal;
        protected BoolState EldAutoDrivingStatusEnabled;

        /// <summary>
        /// Driver whose unsigned-logs warning was last raised by
        /// EvaluateAndShowUnsighedLogsWarning.
        /// </summary>
        protected string signlogsDialogDriverID;
        /// <summary>
        /// Credentials of the latest login that failed with a PIN mismatch. The old-PIN retry in
        /// Login reads these fields rather than its own arguments.
        /// </summary>
        protected string loginDriverID = "";
        protected string loginPIN = "";

        bool INACTIVITY_TIMER_DEBUG = true;
        /// <summary>
        /// DateTime.MinValue marks "not yet loaded"; the first read replaces it with the persisted
        /// value.
        /// </summary>
        private DateTime _drivingStateReminderUTC = DateTime.MinValue;
        protected DateTime drivingStateReminderUTC
        {
            // Lazily loads the last reminder time from settings, where it is kept as a FILETIME
            // tick count in text. A stored "0" loads as the FILETIME epoch, not MinValue, so the
            // load happens once. long.Parse throws if the stored text is not an integer.
            get
            {
                if (_drivingStateReminderUTC == DateTime.MinValue)
                {
                    long savedDate = long.Parse(MainSettings.GetValue("eld.driving.status.reminder.utc", "0"));
                    _drivingStateReminderUTC = DateTime.FromFileTimeUtc(savedDate);
                }

                return _drivingStateReminderUTC;
            }
            // Persists only on a real change, so repeated assignments of the same time do not
            // rewrite settings.
            set
            {
                if (value != _drivingStateReminderUTC)
                {
                    _drivingStateReminderUTC = value;
                    MainSettings.SetValue("eld.driving.status.reminder.utc", _drivingStateReminderUTC.ToFileTimeUtc().ToString());
                }
            }
        }

        /// <summary>
        /// Return the stored motion state. Write the provided motion state to a string. Actual motion state final value is stored in IELDService.
        /// </summary>
        protected IELDVehicleSnapshot EndMotionSnapshot
        {
            // Loaded from settings on first use and cached afterwards.
            get
            {
                if (_endMotionSnapshot == null)
                {
                    _endMotionSnapshot = ELDVehicleSnapshot.GetSnapshotFromSettings("eld.motion.state", MainSettings);
                }

                return _endMotionSnapshot;
            }
            // Null and equal snapshots are ignored, so a null assignment never clears the cached
            // snapshot and unchanged values are not rewritten to settings.
            set
            {
                if (value != null && !value.Equals(_endMotionSnapshot))
                {
                    _endMotionSnapshot = value;
                    ELDVehicleSnapshot.SaveSnapshotToSettings("eld.motion.state", _endMotionSnapshot, MainSettings);
                }
            }
        }
        
        /// <summary>
        /// Raised by HandleTransferLogresponse with each transfer-logs response.
        /// </summary>
        public event Action<ELDTransferLogsInfoMessage> TransferLogsReceived;

        private IELDVehicleSnapshot _endMotionSnapshot;
        protected System.Timers.Timer drivingStateReminderTimer;
        BoolState IgnState;

        /// <summary>
        /// Backing field for IgnitionStateChangedUTC, using the same MinValue lazy-load rule and
        /// FILETIME text storage as the reminder time.
        /// </summary>
        DateTime ignitionStateChangedUTC;
        protected DateTime IgnitionStateChangedUTC
        {
            get
            {
                if (ignitionStateChangedUTC == DateTime.MinValue)
                {
                    long savedDate = long.Parse(MainSettings.GetValue("eld.ignition.state.changed.utc", "0"));
                    ignitionStateChangedUTC = DateTime.FromFileTimeUtc(savedDate);
                }

                return ignitionStateChangedUTC;
            }
            set
            {
                if (value != ignitionStateChangedUTC)
                {
                    ignitionStateChangedUTC = value;
                    MainSettings.SetValue("eld.ignition.state.changed.utc", ignitionStateChangedUTC.ToFileTimeUtc().ToString());
                }
            }
        }

        /// <summary>
        /// Backing field for UnapprovedLogsCount; changing it through the property refreshes the
        /// ELD home.
        /// </summary>
        int _unapprovedLogsCount;
        /// <summary>
        /// Set when the vehicle stops while the active driver has co-drivers, and cleared when the
        /// five-minute driving reminder fires.
        /// </summary>
        bool vehicleStoppedWithinLastFiveMinutesAndCoDriverExists = false;

        /// <summary>
        /// False until Build has created the service, so handlers that arrive before Build treat
        /// ELD as disabled.
        /// </summary>
        protected bool IsEldEnabled
        {
            get
            {
                return eldService != null && eldService.IsEldEnabled;
            }
        }

        /// <summary>
        /// Empty when the last driver view shown belongs to the active driver; otherwise holds the
        /// driver ID that view belongs to. The log and panel methods below keep this up to date.
        /// </summary>
        public string CoDriverID
        {
            get;
            protected set;
        }


		/// <summary>
		/// Main sector of the "eld" settings file loaded in Build. The persisted reminder, ignition
		/// and motion values live here, so they must not be read before Build.
		/// </summary>
		public IniSector MainSettings
		{
			get;
		    private set;
		}

		/// <summary>
		/// These popup subscriptions and the moving, engine, retry and auto-driving state
		/// subscriptions are made once and never removed by this class. Each state named here must
		/// already exist in the state service, because the subscriptions dereference the lookup
		/// results at once.
		/// </summary>
		public ELDBasePlugin(): base("ELD")
        {
			PopupService.Add<bool>("ELD.Login.Enabled", IsEldEnabled_Changed);
            PopupService.Add<BoolState>("ELD.Active.Driver.Update", HandleActiveDriverUpdate);
			PopupService.Add<ELDDriverInfoMessage>("ELD.Login.Update", HandleLoginResponse);
            PopupService.Add<BoolState>("ELD.Login.State.Changed", LoginStateChanged);
            PopupService.Add<ELDDriverInfo>("ELD.Driver.Update", RefreshDriverDashboard);
            PopupService.Add<ELDDriverUser>("ELD.Auto.Logoff", ActivityTimeoutLogout);
            PopupService.Add<ELDTransferLogsInfoMessage>("Transfer.Logs.Response", HandleTransferLogresponse);
            PopupService.Add<ELDPinResetInfoMessage>("Pin.Reset.Response", ShowResetPinMessage);

            PopupService.Add<string>("eld.driver.logs.downloaded", DriverLogsDownloadCompleteHandle);
            PopupService.Add<string>("eld.driver.logs.downloading", DriverLogsDownloadStarted);
            PopupService.Add<string>("eld.driver.logs.download.fail", DriverLogsDownloadFailed);
            PopupService.Add<bool>("eld.low.battery.diagnostic", LowBatteryDiagnosticHandle);

            // Only looked up here; their handlers are attached in Start so they follow the
            // Start/Stop lifecycle.
            violationState = StateService.This.Find<IntState>("eld.risk_violation.state");
			isBigDayState = StateService.This.Find<BoolState>("eld.risk_violation.isbigday");

			PopupService.Add<Tuple<string, bool, bool>>("eld.driver.calculated", DriverTimeCalcComplete);
            PopupService.Add<ELDDriverUser>("time.exemption.exceded", DriverTimeExemptionExceded);

            // Ignition state is read by the reminder timer and by MsgRetryTotal_StateChanged; its
            // change handler is attached in Start.
            IgnState = StateService.This.Find<BoolState>("ignition");

            EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            EldMovingState.StateChanged += VehicleMoveStateChanged;

            EldPowerEngineState = StateService.This.Find<BoolState>("eld.power_engine_state");
            EldPowerEngineState.StateChanged += EldEngineStateChanged;

            logDownloadState = StateService.This.Find<StringState>("eld.logs.downloaded");

            MsgRetryTotal = StateService.This.Find<IntState>("total.retry.count");
            MsgRetryTotal.StateChanged+= MsgRetryTotal_StateChanged;

            EldAutoDrivingStatusEnabled = StateService.This.Find<BoolState>("eld.auto.driving.status.enabled");
            EldAutoDrivingStatusEnabled.StateChanged += EldAutoDrivingStatusEnabled_StateChanged;
		}

		/// <summary>
		/// Runs the compliance check with a null argument, only while ELD is enabled and ignition
		/// is on.
		/// </summary>
		void MsgRetryTotal_StateChanged(int obj)
		{
			//Only Monitor When IgnitionState is Enabled.
			if (IsEldEnabled && IgnState.Value)
			{
                DataTransferComplianceMonitoring(null);
            }
		}

        protected abstract void LowBatteryDiagnosticHandle(bool lowBattery);
        protected abstract void EldAutoDrivingStatusEnabled_StateChanged(bool enabled);
        protected abstract void DataTransferComplianceMonitoring(BoolState recalc);

        /// <summary>
        /// Enabling starts the buttons and the reminder timer, notifies, refreshes the dashboard
        /// and syncs the login button text. Disabling first settles any unassigned driving, then
        /// stops, refreshes and notifies, and returns home if an ELD view is showing. Exceptions
        /// are logged, not rethrown.
        /// </summary>
        void IsEldEnabled_Changed(bool state)
        {
			try
			{
				if (state)
				{
					internalStart();
					NotifyEldEnabled(true);
					RefreshDriverDashboard();
					if (eldService != null)
                    {
                        UpdateLoginButtonText(eldService.AppLoginState);
                    }
				}
				else
				{
					// A zero threshold means any pending UnauthorizedDriving with the vehicle
					// stopped is closed at once, because the ELD is about to stop running the
					// timer that would otherwise close it.
					evaluateUnassignedDriving(0);

					internalStop();
					RefreshDriverDashboard();
                    NotifyEldEnabled(false);

                    // Views in this list depend on ELD being enabled, so they are replaced by the
                    // home view; any other view is left as it is.
                    switch (viewManager.ViewId)
                    {
                        case ViewConst.ELDLogin:
                        case ViewConst.ELDTermsAndConditions:
                        case ViewConst.ELD_Driver_Details:
                        case ViewConst.ELD_Change_Status:
                        case ViewConst.ELD_Trailer:
                        case ViewConst.ELD_Manifest:
                        case ViewConst.ELD_Diagnostic:
                        case ViewConst.ELD_Change_Pin:
                        case ViewConst.ELD_Driver_Panel:
                        case ViewConst.ELDDriverLogs:
                        case ViewConst.ELD_DriverLog_View:
                        case ViewConst.ELD_DriverLog_Summary:
                        case ViewConst.ELD_DriverLogsList_View:
                        case ViewConst.ELD_UnauthorizedDriverLog_View:
                        case ViewConst.ELD_LogItemEdit:
                        case ViewConst.ELD_Co_Driver_List:
                        case ViewConst.ELD_Co_Driver_Panel:
                        case ViewConst.ELD_Co_Driver_Switch_Driver:
                        case ViewConst.ELD_Co_Driver_Login:
                        case ViewConst.ELD_CO_DriverLog_View:
                        case ViewConst.ELD_CO_DriverLog_Summary:
                        case ViewConst.ELD_CO_DriverLogsList_View:
                        case ViewConst.ELD_CO_Driver_LogItemEdit:
                        case ViewConst.ELD_Manual_Location:
                            ShowHome();
                            break;
                    }
                }
			}
			catch(Exception e)
			{
				Logger.Error(this, e);
			}
		}

        /// <summary>
        /// Creates the settings file and the ELD service and registers the service for other
        /// components. The service must exist before Start, which uses it without a null check.
        /// </summary>
        public override void Build()
        {
			var deviceSetting = new AutoIniFileEx("eld", 5, 60);

            string fileName = RuntimeEnvironment.This.GetConfigFilePath("eld.txt");
            deviceSetting.Load(fileName, RuntimeEnvironment.This.Config);

            MainSettings = deviceSetting.MainSector;
            // The service gets the whole settings object, while this class keeps only its main
            // sector for its own persisted values.
            eldService = new ELDService(deviceSetting);
            ServiceContainer.AddService<IELDService>(eldService);

            emsTranslator = ServiceContainer.GetService<IHosEmsTranlatorService>();
            // The service calls back when it logs preceding unassigned use, and
            // OnNewUnassignedPrecedingUseLogged decides whether to prompt.
            eldService.SetNewUnassignedPrecedingUseAction(OnNewUnassignedPrecedingUseLogged);
        }

        /// <summary>
        /// Handlers attached here are detached in Stop, so Start and Stop should be called in pairs
        /// to avoid attaching them twice.
        /// </summary>
        public override void Start()
        {
            UpdateLoginButtonText(eldService.AppLoginState);
			violationState.StateChanged += ViolationState_StateChanged;
			isBigDayState.StateChanged += IsBigDayState_StateChanged;
			IgnState.StateChanged += IgnitionStateChanged;

            if (IsEldEnabled)
            {
                internalStart();
            }
        }

        /// <summary>
        /// Detaches the Start handlers and, if ELD is enabled, hides the ELD buttons and stops the
        /// reminder timer. The constructor subscriptions stay in place.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
			violationState.StateChanged -= ViolationState_StateChanged;
			isBigDayState.StateChanged -= IsBigDayState_StateChanged;
			IgnState.StateChanged -= IgnitionStateChanged;

            if (IsEldEnabled)
            {
                internalStop();
            }
        }

		/// <summary>
		/// loginLogoffButton and eldButton are dereferenced here, so a derived class must assign
		/// them before ELD is enabled or Start is called.
		/// </summary>
		protected virtual void internalStart()
		{
			loginLogoffButton.Click = OnClick;
			loginLogoffButton.Visible = true;
            HideShowEldButton(true);

            // The reminder timer is only needed when an active driver exists.
            if (eldService != null && !string.IsNullOrEmpty(eldService.DriverID))
			{
				initAndStartDrivingStateReminderTimer();
			}
		}

        /// <summary>
        /// Only stops the timer. It is neither disposed nor nulled, so a later
        /// initAndStartDrivingStateReminderTimer restarts the same instance.
        /// </summary>
        protected virtual void internalStop()
        {
			loginLogoffButton.Visible = false;
			HideShowEldButton(false);

            if (drivingStateReminderTimer != null && drivingStateReminderTimer.Enabled)
            {
                drivingStateReminderTimer.Stop();
            }
        }

        /// <summary>
        /// The menu is available when ELD is enabled and the current user is a driver, or no driver
        /// is active, or the active driver is not authenticated. Even then, an exempt driver gets
        /// it only with the non-CDL or asphalt exemption.
        /// </summary>
        public bool IsMainEldMenuAvailable()
        {
            var driver = eldService.GetDriver();
            bool NotActive = driver == null;
            // driver is null when NotActive is true, so the third test only applies when a driver
            // is present.
            if (IsEldEnabled && (eldService.IsDriver || NotActive || (driver != null && !driver.IsAuthenticated)))
            {
                return !eldService.IsExemptDriver || eldService.IsNonCDLExemptDriver || eldService.IsAsphaltExemptDriver;
            }

            return false;
        }

        void ActivityTimeoutLogout(ELDDriverUser user)
        {
            ProcessNonDriverLogout(user, true);
        }

        void RefreshDriverDashboard(ELDDriverInfo obj)
        {
            RefreshDriverDashboard();
        }

        /// <summary>
        /// Handles the result of a login request. On failure it shows the wrong-password popup,
        /// which then returns to co-driver login if any driver remains, otherwise to view 401. On
        /// success it handles the exempt dialog for the active driver and routes non-ELD drivers
        /// home. The login button text is synced in both cases.
        /// </summary>
        protected virtual void HandleLoginResponse(ELDDriverInfoMessage response)
        {
            if (response.responseCode != HOSResponseCode.Success)
            {
                if (eldService.AtLeastOneDriverRemains)
                {
                    ShowWrongPasswordPopup(() => ShowCoDriverLogin());
                }
                else
                {
                    ShowWrongPasswordPopup(() => { viewManager.ShowView(401, null); });
                }
            }
            else
            {
                // The dashboard refresh and exempt dialog apply only when the responding driver is
                // the active one; a co-driver login skips them.
                if(eldService.DriverID == response.DriverID)
                {
                    RefreshDriverDashboard();
                    if (response.EldExemptDriverEnable)
                    {
                        ShowExemptStatusDialog(response.DriverID);
                    }
                }

                //Check if currently active driver is Exempt or Not CDL Exempt and if the log in person is an ELD driver
                var driver = ((ELDService)eldService).GetDriver(response.DriverID);
                // The cast requires the registered service to be the concrete ELDService created
                // in Build. The result is dereferenced without a null check, so the service must
                // know every driver that gets a successful response.
                if (!driver.IsELDDriver)
                {
                    if (driver.DriverInfo != null)
                    {
                        viewManager.ShowHome();
                        if (driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.ForceDriverRero)
                            || driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.ForceDriverShift))
                        {
                            ShowChangeStatus(driver.DriverID);
                        }
                    }
                }
                else if (!driver.IsExemptDriver) //login if successful, no change of status code, show unidentified logs notification
                {
                    VerifyUnidentifiedLogs(driver.DriverID);
                }
            }

            UpdateLoginButtonText(eldService.AppLoginState);
        }

        /// <summary>
        /// Acts only for the active, logged-in, authenticated driver whose ID matches. Its first
        /// branch offers the non-CDL exemption once, and its second branch reverts an ExemptDriving
        /// status that is no longer allowed.
        /// </summary>
        protected void EvaluateNonCDLExemption(string driverID)
        {
            ELDDriverUser driver = eldService.GetDriver();
            if(driver != null && driver.IsLoggedInAndAuthenticated && driverID == driver.DriverID)
            {
                // HasShownNonCDLPrompt is set right after the prompt is shown, before the driver
                // answers, so the prompt appears at most once even if dismissed. NonCDLSelected
                // becomes true only when the yes action runs.
                if(!driver.IsExemptDriver && driver.IsDriverNonCDLExemptable && !driver.HasShownNonCDLPrompt)
                {
                    driver.NonCDLSelected = false;
                    ShowNonCDLExemptPrompt(() =>
                    {
                        driver.NonCDLSelected = true;
                        ChangeStatus(driver.DriverID, StatusCode.ExemptDriving, driver.DriverInfo.ExemptDrivingComment);
                    });
                    driver.HasShownNonCDLPrompt = true;
                }
                else if (driver.Status == StatusCode.ExemptDriving && !driver.DriverInfo.DriverOption1.HasFlag(DriverOption1enum.CdsOnExemptChange) && !driver.IsDriverNonCDLExemptable)
                {
                    // Reached when the driver is in ExemptDriving, has no CdsOnExemptChange option
                    // and is no longer non-CDL exemptable. The status drops to OnDuty as an
                    // automatic change and the driver is told the exemption ended.
                    ChangeStatus(driver.DriverID, StatusCode.OnDuty, true);
                    ShowNonCDLExemptCancelledPrompt();
                }
            }
        }

        /// <summary>
        /// Maps an integer ignition action to navigation and does nothing on mobile devices.
        /// Activated opens view 401. On opens whatever PreShowHomeAction returns for view 0, if
        /// non-zero. SelectStatusOn shows the status view in its logout state. Off and
        /// SelectStatusOff leave view 401 for home.
        /// </summary>
        protected virtual void IgnitionStateChanged_old(IntState state)
        {
            IgnitionAction val = (IgnitionAction)state.Value;
            Logger.Debug(TAG, "Ignition state changed: " + val.ToString());
            if (deviceInfo.IsMobile)
            {
                return;
            }

            switch (val)
            {
                
                case IgnitionAction.Activated:
                    viewManager.ShowView(401);
                    break;
				case IgnitionAction.On:
                    int viewID = PreShowHomeAction(0);

                    if (viewID != 0)
                    {
                        viewManager.ShowView(viewID);
                    }
                    break;
				case IgnitionAction.SelectStatusOn:
					ShowStatusView(StatusViewState.Logout);
                    break;
				case IgnitionAction.Off:
				case IgnitionAction.SelectStatusOff:
                    if (viewManager.ViewId == 401)
                    {
                        viewManager.ShowHome();
                    }
                    break;
            }
        }

        /// <summary>
        /// Registers creator for view 401 and makes every home navigation pass through
        /// PreShowHomeAction. This is also the only place viewManager is assigned, so it must run
        /// before any method here that navigates.
        /// </summary>
        protected void AddViewFactory<T>(IViewManager viewManager, Action<int, Func<int, T>> add, Func<int, T> creator) where T: class 
        {
            this.viewManager = viewManager;
                        add(401, creator);

            viewManager.PreShowHomeAction = (int vid) =>
            {
                return PreShowHomeAction(vid);
            };
        }
        /// <summary>
        /// Handle Login/Logout
        /// </summary>
        /// <param name="state"></param>
        protected virtual void LoginStateChanged(BoolState state)
        {
            // Only mobile devices react: tracking mode follows the global "login" state, and a
            // logout opens view 401.
            if (deviceInfo.IsMobile)
            {
				QubeDevice qube = ServiceContainer.GetService<QubeDevice>();
				BoolState isLogin = StateService.This.Find<BoolState>("login");

				qube.TrackMode = isLogin.Value;

                if (!isLogin.Value)
                {
                    viewManager.ShowView(401);
                }
            }
        }

        /// <summary>
        /// Runs loginAfter before the login attempt. Returns false only on a PIN mismatch, after
        /// storing the credentials and offering an old-PIN popup. Every other result counts as
        /// success.
        /// </summary>
        public bool Login(Action loginAfter, string username, string password, string oldPassword = null)
        {
            if (loginAfter != null)
            {
                loginAfter();
            }

            // Reset before ProcessLogin so the service starts the attempt with DoingLogin false.
            eldService.DoingLogin = false;

            // Logged in as a primary driver with an initial OffDuty status.
            if (eldService.ProcessLogin(username, password, StatusCode.OffDuty, false, false, oldPassword) == ProcessLoginResult.PINMismatch)
            {
                loginDriverID = username;
                loginPIN = password;

                // Answering with an old PIN calls Login again with oldPassword set, and opens the
                // driver panel if that retry succeeds. Choosing retry goes back to view 401.
                ShowOldPasswordPopup(
                    retryAction: () => { viewManager.ShowView(401); },
                    oldPasswordAction: (oldPIN) =>
                    {
                        if (Login(null, loginDriverID, loginPIN, oldPassword: oldPIN))
                        {
                            ShowDriverPanel(loginDriverID);
                        }
                    }
                );
                return false;
            }

            UpdateLoginButtonText(eldService.AppLoginState);
            return true;
        }

        /// <summary>
        /// Same flow as Login but for a co-driver, with a caller-chosen initial status and
        /// active-driver flag. The retry lambda captures the arguments directly, and retry returns
        /// to view 433.
        /// </summary>
        public bool LoginCoDriver(Action loginAfter, string username, string password, StatusCode initialStatusCode, bool makeActiveDriver, string oldPassword = null)
        {
            if (loginAfter != null)
            {
                loginAfter();
            }

            eldService.DoingLogin = false;

            if (eldService.ProcessLogin(username, password, initialStatusCode, true, makeActiveDriver, oldPassword) == ProcessLoginResult.PINMismatch)
            {
                ShowOldPasswordPopup(
                    retryAction: () => { viewManager.ShowView(433); },
                    oldPasswordAction: (oldPIN) =>
                    {
                        if(LoginCoDriver(null, username, password, initialStatusCode, makeActiveDriver, oldPassword: oldPIN))
                        {
                            ShowDriverPanel(username);
                        }
                    }
                );
                return false;
            }

            // A co-driver promoted to active driver lands on the active driver's panel; otherwise
            // the panel for the new co-driver is shown.
            if(makeActiveDriver)
                ShowDriverPanel();
            else
                ShowDriverPanel(username);

            return true;
        }

		/// <summary>
		/// Visibility follows the service's enabled flag, while the argument only controls whether
		/// the button can be clicked.
		/// </summary>
		protected void HideShowEldButton(bool isEnabled)
		{
			eldButton.Visible = eldService.IsEldEnabled;
			eldButton.Enabled = isEnabled;
		}

		/// <summary>
		/// Only runs the callback and syncs the login button text; the logout itself is not
		/// performed here, and the result is always true.
		/// </summary>
		public bool LogOut(Action logoffAfter = null)
		{
            if (logoffAfter != null)
            {
                logoffAfter();
            }
            
			UpdateLoginButtonText(eldService.AppLoginState);

			return true;
		}

        /// <summary>
        /// Hook run before every home navigation. With ELD enabled, and either ignition on or a
        /// mobile device, it redirects to view 401 when nobody is logged in and no driver remains.
        /// Otherwise it updates the home menu for motion and keeps viewId. Example: viewId 0,
        /// ignition on, no drivers gives 401.
        /// </summary>
        public int PreShowHomeAction(int viewId)
        {
            if (IsEldEnabled)
            {
                if (eldService.Ignition || deviceInfo.IsMobile)
                {
                    if (!eldService.AppLoginState && !eldService.AtLeastOneDriverRemains)
                        return 401;
                }

                EnableDisableHomeMenu(eldService.IsInMotion);
            }

			return viewId;
        }

        /// <summary>
        /// Only the transition into a big day shows the notification; leaving it does nothing.
        /// </summary>
        void IsBigDayState_StateChanged(bool isBigDay)
        {
            if (isBigDay)
            {
                ShowBigDayNotification();
            }
        }

        abstract protected void NotifyEldEnabled(bool enabled);

        /// <summary>
        /// The integer state is cast straight to the violation enum. The big-day flag passed on is
        /// true only for a big-day-exempt driver not currently taking the big day, and nothing is
        /// shown without an active driver.
        /// </summary>
        void ViolationState_StateChanged(int obj)
        {
            DriverTimeRiskViolationStatus violationState = (DriverTimeRiskViolationStatus)obj;
            var driver = eldService.GetDriver();
            if (driver != null)
            {
				var violationTime = driver.ViolationTimeUTC;

                ShowDriverTimeViolationState(violationState, violationTime, driver.IsBigDayExempt && !driver.IsTakingBigDay);
            }
        }

        /// <summary>
        /// Dispatcher for the menu buttons wired in internalStart; keys other than Login and Eld
        /// are ignored.
        /// </summary>
        protected void OnClick(int key, object sender)
        {
            switch (key)
            {
				case MenuKey.Login:

					ELDDriverUser driver = eldService.GetDriver();
					ClickLoginLogoutButton(driver);

                    break;
				case MenuKey.Eld:
					ClickELDButton();
                    break;
            }
        }

        /// <summary>
        /// With no active driver it opens view 430, and with an unauthenticated driver it shows the
        /// not-authenticated dialog. An authenticated driver gets the driver panel only if the
        /// service reports IsDriver.
        /// </summary>
        protected void ClickELDButton()
        {
            ELDDriverUser driver = eldService.GetDriver();
            bool NotActive = driver == null; //No Driver Mode
            bool NotAuthenticated = driver != null && !driver.IsAuthenticated; //Driver LoggedOut Mode
            bool ExemptDriverOrNotELDDriver = driver != null ? driver.IsExemptDriver ? true : !driver.IsELDDriver : false; //Exempt/NotELD Driver Mode

            if (NotActive)
            {
                viewManager.ShowView(430);
            }
            else if (NotAuthenticated)
            {
                ShowDriverNotAuthenticatedDialog(driver);
            }
            else if(eldService.IsDriver)
            {
                ShowDriverPanel();
            }
        }

        /// <summary>
        /// First step of the logout chain: sign logs, then DVIR, then the logoff dialog. It assumes
        /// an active driver, because GetDriver's result is dereferenced directly.
        /// </summary>
        protected void CheckSignLogsPromptEnabled()
        {
            string currentDriverID = eldService.GetDriver().DriverID;

            ShowSignLogsDialog(currentDriverID, ActionHandlerShowDvirDialog, eldService.IsSignLogsPromptOnLogOutEnabed);
        }

        /// <summary>
        /// Continuation handed to the sign-logs dialog, passing the logoff step on to the DVIR
        /// dialog.
        /// </summary>
        protected void ActionHandlerShowDvirDialog()
        {
            ShowDvirDialog(ActionHandlerShowLogoffDialog);
        }

        /// <summary>
        /// Continuation after the DVIR dialog. It falls back to view 430 when the active driver
        /// disappeared during the earlier dialogs.
        /// </summary>
        protected void ActionHandlerShowLogoffDialog()
        {
            if(eldService.GetDriver() != null)
            {
                var eldDriverUser = eldService.GetDriver();
                string currentDriverID = eldDriverUser.DriverID;
                ActionHandlerShowLogoffDialog(currentDriverID);
            }
            else
            {
                viewManager.ShowView(430);
            }
        }

        /// <summary>
        /// The auto-off-duty setting is read when the dialog opens and passed to it along with the
        /// final continuation.
        /// </summary>
        protected void ActionHandlerShowLogoffDialog(string driverId)
        {
            var autoOffDuty = eldService.IsAutoOffDutyEnabled;

            ShowLogoffDialog(driverId, autoOffDuty, ActionHandlerCompleteLogoff);
        }

        /// <summary>
        /// Last step of logout: it syncs the button text and then opens view 430 if any driver
        /// remains, otherwise view 401.
        /// </summary>
        protected void ActionHandlerCompleteLogoff()
        {
            var appLoginState = eldService.AppLoginState;

            var viewID = eldService.AtLeastOneDriverRemains ? 430 : 401;

            UpdateLoginButtonText(appLoginState);
            viewManager.ShowView(viewID);
        }

        /// <summary>
        /// With a logged-in driver, exempt ELD drivers and non-ELD users are logged out directly, a
        /// Driving driver is asked to go on duty first, and others enter the sign-logs chain. With
        /// nobody logged in it opens view 430 or 401, depending on whether drivers remain.
        /// </summary>
        protected virtual void ClickLoginLogoutButton(ELDDriverUser driver)
        {
            if (driver!= null && eldService.AppLoginState)
            {
                if (driver.IsELDDriver)
                {
                    
                    // An exempt driver is forced to OffDuty, as an automatic change, before
                    // logout, unless already OffDuty.
                    if(driver.IsExemptDriver)
                    {
                        if (driver.Status != StatusCode.OffDuty)
                        {
                            ChangeStatus(driver.DriverID, StatusCode.OffDuty, true);
                        }

                        ProcessNonDriverLogout(driver, false);
                    }
                    else if (driver.Status == StatusCode.Driving)
                    {
                        ShowChangeToOnDutyDialog();
                    }
                    else
                    {
                        CheckSignLogsPromptEnabled();
                    }
                }
                else
                {
                    ProcessNonDriverLogout(driver, false);
                }
            }
            else
            {
                if (eldService.AtLeastOneDriverRemains)
                {
                    viewManager.ShowView(430);
                }
                else
                {
                    viewManager.ShowView(401);
                }
            }
            Logger.Debug(TAG, "eldService.AppLoginState: " + eldService.AppLoginState);
        }

        /// <summary>
        /// Closes any special driving mode before logout. PersonalUseOn gets PersonalUseOff and
        /// then OffDuty, and YardMoveOn goes back to OnDuty. After ProcessLogout it routes to view
        /// 430 if drivers remain, otherwise view 401.
        /// </summary>
        public void ProcessNonDriverLogout(ELDDriverUser driver, bool timedOut)
        {
            if(driver.Status == StatusCode.PersonalUseOn)
            {
                UpdateStatusChange(driver.DriverID, StatusCode.PersonalUseOff, null);
                UpdateStatusChange(driver.DriverID, StatusCode.OffDuty, null);
            }
            else if(driver.Status == StatusCode.YardMoveOn)
            {
                UpdateStatusChange(driver.DriverID, StatusCode.OnDuty, null);
            }

            // A timed-out logout shows the non-driver logoff dialog with a no-op callback. Logout
            // continues right away without waiting for it.
            if (timedOut)
            {
                ShowNonDriverLogoffDialog(() => { }, driver.DriverID);
            }

            eldService.ProcessLogout(driver.DriverID, string.Empty, false, true);

            UpdateLoginButtonText(eldService.AppLoginState);

            if (eldService.AtLeastOneDriverRemains)
            {
                viewManager.ShowView(430);
            }
            else
            {
                viewManager.ShowView(401);
            }
        }

        /// <summary>
        /// ELD drivers get their panel and violation banner; non-ELD drivers with driver info get
        /// the change-status view. Nothing happens with no active driver, and errors are logged.
        /// </summary>
        public void DriverStatusIcon_Click()
        {
            try
            {
                ELDDriverUser driver = eldService.GetDriver();
                if (driver != null && driver.IsELDDriver)
                {
                    ShowDriverPanel();
                    ShowDriverTimeViolationState(driver.ViolationStatus, driver.ViolationTimeUTC, driver.IsBigDayExempt && !driver.IsTakingBigDay);
                }
                else if (driver != null && driver.DriverInfo != null && !driver.IsELDDriver)
                {
                    ShowChangeStatus(driver.DriverID);
                }
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }

        /// <summary>
        /// With no active driver it shows the co-driver list. Otherwise the GetDriver result is
        /// dereferenced without a null check, so the active ID must belong to a known driver.
        /// </summary>
        public void DriverInitialsIcon_Clicked()
        {
            string driverId = eldService.DriverID;
            if (!string.IsNullOrEmpty(driverId))
            {
                if (eldService.GetDriver(driverId).IsELDDriver)
                {
                    ShowDriverDetails(driverId);
                }
                else
                {
                    ShowHome();
                }
            }
            else
            {
                ShowCoDriverList();
            }
        }

		abstract protected void EldEngineStateChanged(bool obj);

        abstract protected void ShowNonCDLExemptPrompt(Action YesAction);

        abstract protected void ShowNonCDLExemptCancelledPrompt();

        abstract protected void UpdateLoginButtonText(bool state);

        public abstract void ShowStatusView(StatusViewState kind, string username = "", string password = "", bool auto = false);

        /// <summary>
        /// Allows Me To Enable Or Disable Menus Depending On Motion Status
        /// </summary>
        /// <param name="IsInMotion"></param>
        abstract protected void EnableDisableHomeMenu(bool IsInMotion);

        #region Driver Panel
        abstract protected void ShowBigDayNotification();

        public abstract void ShowDriverTimeViolationState(DriverTimeRiskViolationStatus state, DateTime time, bool isBigDayExempt);

        abstract protected void ShowDriverNotAuthenticatedDialog(ELDDriverUser driver);

        abstract protected void ShowNonDriverLogoffDialog(Action action, string driverName);

        public abstract void ShowLogoffDialog(string driverID, bool autoOffDuty, Action actionHandlerCompleteLogoff);

        public abstract void ShowSignLogsDialog(string driverId, Action actionHandlerShowDvirDialog = null, bool signLogsPromptEnabled = true);

        public abstract void ShowDvirDialog(Action actionHandlerShowLogoffDialog);

        abstract protected void ShowChangeToOnDutyDialog();
        #endregion

        public abstract void ShowELDDiagnostic();

		public abstract void DriverTimeCalcComplete(Tuple<string, bool, bool> args);

		public abstract void DriverTimeExemptionExceded(ELDDriverUser driver);

		public abstract void RefreshDriverDashboard();

        public abstract void ShowResetPinMessage(ELDPinResetInfoMessage eldPinResetInfoMessage);

        /// <summary>
        /// Passes the duty status to the service with the driver's stored password. An empty or
        /// unknown driver ID sends null ID and password instead. The dashboard is refreshed
        /// afterwards in every case.
        /// </summary>
        public void UpdateStatusChange(string driverId, StatusCode statusCode, string annotation, bool isAutoStatus = false, IELDVehicleSnapshot snapshot = null)
        {
            if (!string.IsNullOrEmpty(driverId))
            {
                var driver = eldService.GetDriver(driverId);
                if (driver != null)
                {
                    eldService.UpdateDutyStatus(driver.DriverID, driver.Password, statusCode, annotation, isAutoStatus, snapshot);
                }
                else
                {
                    eldService.UpdateDutyStatus(null, null, statusCode, annotation, isAutoStatus, snapshot);
                }
            }
            else
            {
                eldService.UpdateDutyStatus(null, null, statusCode, annotation, isAutoStatus, snapshot);
            }

            // Entering either driving status starts the reminder timer. A manual change also
            // records the current vehicle snapshot as the motion end, while an automatic one
            // leaves the stored snapshot alone.
            if (statusCode == StatusCode.Driving || statusCode == StatusCode.UnauthorizedDriving)
            {
                //Set View Should Update Motion Snapshot.
                if(!isAutoStatus)
                    EndMotionSnapshot = ELDVehicleSnapshot.GetVehicleSnapshot();
                
                initAndStartDrivingStateReminderTimer();
            }

            RefreshDriverDashboard();
        }

		public abstract void ShowHome();

		public abstract void ShowDriverDetails(string driverId);

		public abstract void ShowOrHideFloatingStatusView(bool show);

        public abstract void ShowChangeStatus(String driverID);
        public abstract void ShowAlertMessage(string message);
        public abstract void UpdateEldHome();

        /// <summary>
        /// Raised through OnDriverTimeCalculated with a driver ID and whether that driver's data
        /// changed.
        /// </summary>
        public event Action<string, bool> DriverTimeCalculated;

        protected void OnDriverTimeCalculated(string driverId, bool hasDataChanged)
        {
            if (DriverTimeCalculated != null)
            {
                DriverTimeCalculated(driverId, hasDataChanged);
            }
        }

        abstract protected void ShowExemptStatusDialog(string DriverID);

        public abstract void ShowVerifyPasswordView(ELDDriverUser driver);

        public abstract void ShowVerifyPasswordView(ELDDriverUser driver, Action success, Action cancel, string cancelText, bool useTimeout = false);

        public abstract void ShowWrongPasswordPopup(Action action);

        public abstract void ShowOldPasswordPopup(Action retryAction, Action<string> oldPasswordAction);

        public abstract void ShowLogSignForm(string driverId, DateTime signedDate, Action<bool> action);

        public abstract void SignLog(string driverId, DateTime signedDate, bool signed);

        public abstract void ShowUnsignedLogsWarning(Action afterAction = null);

        public abstract void DriverLogsDownloadFailed(string driverId);

        public abstract void DriverLogsDownloadStarted(string driverId);

        public abstract void ShowShiftRestIncompleteMessage(string driverId, int minutesShort);

        public abstract void ShowCycleRestIncompleteMessage(string driverId, int minutesShort);

        /// <summary>
        /// changeToSelectedDriver makes the given driver the active one first.
        /// </summary>
        public abstract void ChangeStatus(string driverId, StatusCode statusCode, string note, bool isAutoStatus = false, bool showToast = true, IELDVehicleSnapshot snapshot = null, bool changeToSelectedDriver = false);

        public abstract void EndPersonalConveyance();

        public abstract void ShowOrHideUnauthorisedDrivingViolation(bool show);

        public abstract void ShowDrivingStatusReminder(string driverID);

        public abstract void ShowReassignCurrentDriveTimeView(ELDDriverUser driver, Action yesAction, Action noAction);

        public abstract void ShowReassignCurrentDriveTimeView(ELDDriverUser driver, ELDDriverUser coDriver, Action yesAction);

        public abstract void ShowCoDriverStillOnDuty(string coDriverID);

        protected abstract void ShowExemptDrivingStatusReminder(ELDDriverUser user);

        /// <summary>
        /// Forwards the response to TransferLogsReceived; an exception from any subscriber is
        /// logged and not rethrown.
        /// </summary>
        public virtual void HandleTransferLogresponse(ELDTransferLogsInfoMessage eldTransferLogsInfoMessage)
        {
            try
            {
                if (TransferLogsReceived != null)
                {
                    TransferLogsReceived(eldTransferLogsInfoMessage);
                }
            }
			catch (Exception x)
			{
				Logger.Error(TAG, "OnTransferLogsReceived", x);
			}
        }

        public virtual void ShowEldDriverHome()
        {
            ShowDriverPanel();
        }

        public void ShowDriverDetails()
        {
            ShowDriverDetails(eldService.DriverID);
        }

        /// <summary>
        /// Uses view 435 when another driver is active and view 422 when the driver is the active
        /// one or none is active. Unlike the log list and log view, this does not change
        /// CoDriverID.
        /// </summary>
        public void ShowDriverLogSummaryView(String driverId, DateTime date,bool dotInspection)
        {
            viewArgs dargs = new viewArgs();
            dargs.PutString("parDriverLogDriverID", driverId);
            // Only the calendar date is passed here; ShowDriverLogView passes the full timestamp
            // text.
            dargs.PutString("parDriverLogDate", date.Date.ToString());
            dargs.PutBoolean("parDriverLogDotInspection", dotInspection);

            var currentDriverId = eldService.DriverID;
            if (!string.IsNullOrEmpty(currentDriverId) && (currentDriverId != driverId))
                ShowView(435, dargs);
            else
                ShowView(422, dargs);
        }

        /// <summary>
        /// The active driver, or any driver when none is active, gets view 421 with CoDriverID
        /// cleared. Another driver gets view 434 with CoDriverID set to that driver.
        /// </summary>
        public void ShowDriverLogView(String driverId, DateTime date,bool dotInspection, bool unAuthorisedOnly = false, bool isSuggestedEdits = false)
        {
            viewArgs dargs = new viewArgs();
            dargs.PutString("parDriverLogDriverID", driverId);
            dargs.PutString("parDriverLogDate", date.ToString());
            dargs.PutBoolean("parDriverLogDotInspection", dotInspection);
            dargs.PutBoolean("parDriverLogDOTUnAuthorised", unAuthorisedOnly);
            dargs.PutBoolean("parDriverLogSuggestedEdits", isSuggestedEdits);

            var currentDriverId = eldService.DriverID;

            if (string.IsNullOrEmpty(currentDriverId) || (currentDriverId == driverId))
            {
                CoDriverID = string.Empty;
                ShowView(421, dargs);
            }
            else
            {
                CoDriverID = driverId;
                ShowView(434, dargs);
            }
        }

        /// <summary>
        /// Same active-versus-other split as ShowDriverLogView, using views 423 and 436 and
        /// updating CoDriverID the same way.
        /// </summary>
        public void ShowDriverLogs(string driverId, bool dotInspection)
        {
            viewArgs dargs = new viewArgs();
            dargs.PutString("parDriverLogDriverID", driverId);
            dargs.PutBoolean("parDriverLogDotInspection", dotInspection);

            var currentDriverId = eldService.DriverID;
            if (!(string.IsNullOrEmpty(currentDriverId) || (currentDriverId == driverId)))
            {
                CoDriverID = driverId;
                ShowView(436, dargs);
            }
            else
            {
                CoDriverID = string.Empty;
                ShowView(423, dargs);
            }
            // A DOT inspection also hides the floating status view.
            if (dotInspection)
            {
                ShowOrHideFloatingStatusView(false);
            }
        }

        /// <summary>
        /// US3962: Data Transfer. Requesting individual DataTransfer PageFullfiled
        /// </summary>
        public void ShowDOTtransferLogsView(string driverId)
        {
            viewArgs dargs = new viewArgs();
            dargs.PutString("parDriverLogDriverID", driverId);
            ShowView(442, dargs);
        }


        public void ShowDriverLogs()
        {
            ShowDriverLogs(eldService.DriverID, false);
        }

        public void ShowChangeStatus()
        {
            ShowChangeStatus(eldService.DriverID);
        }

        /// <summary>
        /// Makes the given driver the active one in the service, then refreshes and shows that
        /// driver's panel.
        /// </summary>
        public void ShowSwitchDrivers(string driverId)
        {
            eldService.DriverID = driverId;

            RefreshDriverDashboard();
            ShowDriverPanel();
        }

        public void ShowCoDriverList()
        {
			viewManager.ShowView(430);
        }

        public void ShowTrailer()
        {
            viewManager.ShowView(405);
        }

        public void ShowManifest()
        {
            viewManager.ShowView(406);
        }
        
        /// <summary>
        /// A Driving driver is first put back OnDuty, and then the service's inactivity timer is
        /// forced to expire.
        /// </summary>
        public void LockOutDriver()
        {
            ELDDriverUser driver = eldService.GetDriver();
            
            //US4638: Lock On Duty Driver doesn't trigger the On Duty/Driving potpup
            if (driver != null && driver.Status == StatusCode.Driving)
            {
                //Put The Driver Back On Duty.
                ChangeStatus(driver.DriverID, StatusCode.OnDuty);
            }

            eldService.driverInactivityTimer.ForceInactivityTimerExpiration();
        }

        public virtual void ShowCoDriverLogin()
        {
			viewManager.ShowView(433);
        }

        /// <summary>
        /// Opens view 430 with IsTopLevelOverride set, then refreshes the dashboard. The state
        /// argument is not read.
        /// </summary>
        public virtual void HandleActiveDriverUpdate(BoolState activeDriverRemaining)
        {
            viewArgs vargs = new viewArgs();
            vargs.PutBoolean("IsTopLevelOverride", true);

            ShowView(430, vargs);
            RefreshDriverDashboard();
        }

		/// <summary>
		/// Refreshes the ELD home only when the count actually changes.
		/// </summary>
		public int UnapprovedLogsCount
        {
            get { return _unapprovedLogsCount; }
            set { if (_unapprovedLogsCount != value) { _unapprovedLogsCount = value; UpdateEldHome(); } }
        }

        public void ShowDriverPanel()
        {
            string driverId = eldService.DriverID;
            ShowDriverPanel(driverId);
        }

        /// <summary>
        /// An unknown or empty driver ID shows no panel.
        /// </summary>
        public void ShowDriverPanel(string driverId)
        {
            ELDDriverUser user = eldService.GetDriver(driverId);
            if (user == null)
                return;
            viewArgs vargs = new viewArgs();
            vargs.PutString("parCoDriverID", driverId);

            string activeDriverId = eldService.DriverID;

            // Exempt drivers without the non-CDL or asphalt exemption get view 0 instead of a
            // panel. The active driver gets view 410 with CoDriverID cleared, and anyone else gets
            // view 431 with CoDriverID set.
            if (user.IsExemptDriver && !user.IsDriverNonCDLExempt && !user.IsDriverAsphaltExempt)
            {
                ShowView(0, vargs);
            }
            else
            {
                if (!string.IsNullOrEmpty(activeDriverId) && user.DriverID == activeDriverId)
                {
                    CoDriverID = string.Empty;
                    ShowView(410, vargs);
                }
                else
                {
                    CoDriverID = driverId;
                    ShowView(431, vargs);
                }
            }
        }

        /// <summary>
        /// A null user means the active driver. Only logged-in, authenticated users are checked.
        /// </summary>
        public void CheckUserInactivityTime(ELDDriverUser user)
        {
            if (user == null)
            {
                user = eldService.GetDriver();
            }

            if (user != null && user.IsLoggedInAndAuthenticated)
            {
                // More than ten hours since the last activity requires the password again, and
                // success resets LastActivity to now. Example: last activity ten hours and one
                // minute ago shows the prompt; nine hours ago does not.
                if (user.LastActivity.AddHours(10) < Clock.UtcNow)
                {
                    ShowVerifyPasswordView(user, () => { user.LastActivity = Clock.UtcNow; }, null, null);
                }
            }
        }

        /// <summary>
		/// Separate non personal certify log entry
        /// </summary>
        /// <param name="driverId"></param>
        public virtual bool DriverHasUnsignedLogs(string driverId)
        {
            // True if any log in the driver's summary is unsigned. An unknown or unauthenticated
            // driver, or one with no driver info or summary, counts as having none.
            bool hasUnsignedLogs = false;
            var driver = eldService.GetDriver(driverId);
            if (driver != null && driver.IsLoggedInAndAuthenticated && driver.DriverInfo != null && driver.DriverInfo.LogSummary != null)
            {
                foreach (var log in driver.DriverInfo.LogSummary.Logs)
                {
                    if (!log.IsSigned) { hasUnsignedLogs = true; }
                }
            }

            return hasUnsignedLogs;
        }

        /// <summary>
        /// Shows the unsigned-logs warning and passes the continuation on. With nothing unsigned,
        /// the continuation runs directly, so the logout chain proceeds either way.
        /// </summary>
        public virtual void EvaluateAndShowUnsighedLogsWarning(string driverId, Action actionHandlerShowDvirDialog = null)
        {
            // Nothing happens, and the continuation does not run, while the vehicle moves and the
            // driver is the active one.
            if (EldMovingState.Value && eldService.DriverID.Equals(driverId))
                return;

			if (DriverHasUnsignedLogs(driverId))
            {
                signlogsDialogDriverID = driverId;
                ShowUnsignedLogsWarning(actionHandlerShowDvirDialog);
            }
            else if (actionHandlerShowDvirDialog != null)
            {
                actionHandlerShowDvirDialog();
            }
        }

        /// <summary>
        /// After a driver's logs download, an unfinished shift or cycle rest is reported with the
        /// minutes still missing. Otherwise the driver is moved to their on status and asked to
        /// sign logs. Exempt drivers and drivers without a summary only get the status switch.
        /// Locked, unknown and unauthenticated drivers are skipped.
        /// </summary>
        protected virtual void DriverLogsDownloadCompleteHandle(string driverId)
        {
            ELDDriverUser user = eldService.GetDriver(driverId);
            if (user != null && user.IsLoggedInAndAuthenticated && !user.IsLocked)
            {
                if (user.DriverInfo != null && user.DriverInfo.LogSummary != null && !user.IsExemptDriver)
                {
                    if (user.DriverInfo.LogSummary.IsInShiftRest && !user.DriverInfo.LogSummary.IsShiftRestComplete)
                    {
						// Minutes short is the required rest minus the rest taken. Example: 600
						// required and 450 taken reports 150.
						ShowShiftRestIncompleteMessage(user.DriverID, user.DriverInfo.DutyShiftResetMinRestMinutes - user.DriverInfo.LogSummary.ShiftRestMinutes);
                    }
                    else if (user.DriverInfo.LogSummary.IsInCycleRest && !user.DriverInfo.LogSummary.IsCycleRestComplete)
                    {
                        ShowCycleRestIncompleteMessage(user.DriverID, user.DriverInfo.WorkCycleRestartMinRestMinutes - user.DriverInfo.LogSummary.CycleRestMinutes);
                    }
                    else
                    {
                        SwitchAutoOnDutyStatus(user);
                        ShowSignLogsDialog(driverId, null, eldService.IsSignLogsPromptOnLogInEnabed);
                    }
                }
                else
                {
                    SwitchAutoOnDutyStatus(user);
                }
            }

            // Written even when the driver was skipped, so listeners see every completion.
            logDownloadState.Value = Clock.UtcNow.Ticks.ToString();
        }
        /// <summary>
        /// US3721: Street to On Duty Transition
        /// </summary>
        protected void SwitchAutoOnDutyStatus(ELDDriverUser driver)
        {
            // Switches to the driver's on status when auto on-duty is enabled or the driver is
            // exempt, the current status is not drivable and the driver is not already in that
            // status.
            if ((eldService.IsAutoOnDutyEnabled || driver.IsExemptDriver)
                && !driver.Status.IsDrivableStatus()
                && driver.Status != driver.OnAuthorizedStatus)
            {
                ChangeStatus(driver.DriverID, driver.OnAuthorizedStatus, true);
            }
        }

        /// <summary>
        /// Overload that passes an empty note and keeps the driver selection unchanged.
        /// </summary>
        public virtual void ChangeStatus(string driverId, StatusCode statusCode, bool isAutoStatus = false, bool showToast = true, IELDVehicleSnapshot snapshot = null)
        {
            ChangeStatus(driverId, statusCode, string.Empty, isAutoStatus, showToast, snapshot);
        }

        public bool VehicleStoppedWithinLastFiveMinutesAndCoDriverExists
        {
            get { return vehicleStoppedWithinLastFiveMinutesAndCoDriverExists; }
            set { vehicleStoppedWithinLastFiveMinutesAndCoDriverExists = value; }
        }

        /// <summary>
        /// ID of a co-driver to report as still on duty. It is shown and cleared the next time the
        /// vehicle starts moving with an active driver.
        /// </summary>
        string coDriverStillOnDuty = String.Empty;
        public string CoDriverStillOnDuty
        {
            get { return coDriverStillOnDuty; }
            set { coDriverStillOnDuty = value; }
        }
        /// <summary>
        /// US3737_Check_Still_On_Duty_When_Stopped
        /// </summary>
        private void initAndStartDrivingStateReminderTimer()
        {
            // Creates the 10-second timer once and only starts it if not running, so repeated
            // calls never add a second Elapsed handler.
            if (drivingStateReminderTimer == null)
            {
                drivingStateReminderTimer = new System.Timers.Timer(10000);
                drivingStateReminderTimer.Elapsed += evaluateMovingAndDrivingState;
            }

            if (!drivingStateReminderTimer.Enabled)
            {
                drivingStateReminderTimer.Start();
            }
        }

        /// <summary>
        /// Records a motion snapshot on every move or stop. A stop starts the reminder timer and
        /// flags co-drivers; a start reports a pending co-driver still on duty and may switch
        /// views. Then the automatic status logic runs, and errors are logged.
        /// </summary>
        protected virtual void VehicleMoveStateChanged(bool isMoving)
        {
            try
            {
                EndMotionSnapshot = ELDVehicleSnapshot.GetVehicleSnapshot();

                if (!isMoving)
                {
                    initAndStartDrivingStateReminderTimer();
                }

                if (!isMoving && !string.IsNullOrEmpty(eldService.DriverID))
                {
                    if (eldService.GetAllCoDriverUsers().Count > 0)
                    {
                        VehicleStoppedWithinLastFiveMinutesAndCoDriverExists = true;
                    }
                }
                else if (isMoving && !string.IsNullOrEmpty(eldService.DriverID))
                {
                    if (!string.IsNullOrEmpty(CoDriverStillOnDuty))
                    {
                        ShowCoDriverStillOnDuty(coDriverStillOnDuty);
                        CoDriverStillOnDuty = String.Empty;
                    }

                    SwitchViewOnMotion();
                }

                // With no active driver, the unauthorised-driving violation is shown while moving
                // and hidden on stop.
                if (eldService.GetDriver() == null) ShowOrHideUnauthorisedDrivingViolation(isMoving);

                switchAutoMotionStatus(isMoving);
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
        }

        /// <summary>
        /// Chooses the automatic status for a motion change. Without a driver that has driver info,
        /// it drives the unauthorised driver's status. Otherwise it leaves emergency, yard-move and
        /// personal-use statuses alone and reminds ExemptDriving drivers. When enabled, it switches
        /// any other status to Driving on movement.
        /// </summary>
        protected void switchAutoMotionStatus(bool isMoving)
        {
            ELDDriverUser driver = eldService.GetDriver();
            // The cast assumes the concrete ELDService; when the inactive-driver option is
            // DriverOption, a possible active driver stands in for a missing one.
            var isUnAuthorizedEnabled = (eldService as ELDService).eldConfiguration.InactiveDriverOption == ELDConfigurationMessage.InactiveDriverOptionType.DriverOption;
            if (driver == null && isUnAuthorizedEnabled)
            {
                //if no driver, check if Unauthoized Driving Active Driver can be assign
                driver = (eldService as ELDService).GetPossibleActiveDriver(false);
            }

            StatusCode driverStatus;
            if(!(driver != null && driver.DriverInfo != null))
            {
                // Moving means UnauthorizedDriving. Stopping keeps the unauthorised driver's
                // current status, so a stop alone never changes it here; the timer handles that
                // later.
                driverStatus = isMoving ? StatusCode.UnauthorizedDriving : eldService.UnauthorizedDriver.Status;
                // The status changes only while EMS is connected and the status actually differs,
                // and entering UnauthorizedDriving also sends the failed-to-login event.
                if(eldService.EMSConnectionState && eldService.UnauthorizedDriver.Status != driverStatus)
                {
                    ChangeStatus(null, driverStatus, true);                    
                    if(driverStatus == StatusCode.UnauthorizedDriving)
                        eldService.SendFailedToLoginEvent();
                }
                return;
            }

            driverStatus = driver.Status;
            switch (driverStatus)
            {
                case StatusCode.EmergencyOff: //1050
                case StatusCode.EmergencyOn: //1051
                case StatusCode.YardMoveOff: //1066
                case StatusCode.YardMoveOn: //1067
                case StatusCode.PersonalUseOff: //1082
                case StatusCode.PersonalUseOn: //1083
                    break;

                case StatusCode.ExemptDriving: //1085
                    if (isMoving && !driver.IsDriverNonCDLExempt)
                    {
                        ShowExemptDrivingStatusReminder(driver);
                    }

                    break;

                default:
                    // Only movement switches to Driving, and only when auto driving is enabled and
                    // the driver is not already Driving.
                    if (isMoving && EldAutoDrivingStatusEnabled.Value && driverStatus != StatusCode.Driving)
                    {
                        ChangeStatus(driver.DriverID, StatusCode.Driving, true);
                    }

                    break;
            }
        }

        /// <summary>
        /// Driver-detail and log views jump to the driver panel when motion starts. Panel,
        /// co-driver and navigation views stay. Every other view goes home.
        /// </summary>
        protected virtual void SwitchViewOnMotion()
        {
            bool moveToMainPanel = true;
            bool isHomeRedirect = false;

            int vId = viewManager.ViewId;
            
            // Home or view 6, with the map active and the app backgrounded behind the navigation
            // app, is treated as the navigation view so motion does not pull the user away.
            var nav = ServiceContainer.GetService<INavigation>();
            //Only Redirect The Home Screen To Driver Panel If Nav App Is Foregrounded And We're Not Active In The CyritroApp.
            if((vId == ViewConst.Home || vId == 6) && nav!= null && nav.IsMapActive && IsAppBackgroundedAndNavAppForegrounded())
            {
                vId = ViewConst.Navigation;
            }

            switch (vId)
            {
                case ViewConst.ELD_Driver_Details:
                case ViewConst.ELDDriverLogs:
                case ViewConst.ELD_DriverLog_View:
                case ViewConst.ELD_DriverLog_Summary:
                case ViewConst.ELD_DriverLogsList_View:
                case ViewConst.ELD_UnauthorizedDriverLog_View:
                case ViewConst.ELD_LogItemEdit:
                    moveToMainPanel = true;
                    isHomeRedirect = false;
                    break;

                case ViewConst.Navigation:
                case ViewConst.ELD_Driver_Panel:
                case ViewConst.ELD_Co_Driver_List:
                case ViewConst.ELD_Co_Driver_Panel:
                case ViewConst.ELD_Co_Driver_Switch_Driver:
                case ViewConst.ELD_Co_Driver_Login:
                case ViewConst.ELD_CO_DriverLog_View:
                case ViewConst.ELD_CO_DriverLog_Summary:
                case ViewConst.ELD_CO_DriverLogsList_View:
                case ViewConst.ELD_CO_Driver_LogItemEdit:
                    moveToMainPanel = false;
                    isHomeRedirect = false;
                    break;

                default:
                    moveToMainPanel = false;
                    isHomeRedirect = true;
                    break;
            }

            if (moveToMainPanel)
            {
                ShowDriverPanel();
            }
            else if (isHomeRedirect)
            {
                ShowHome();
            }
        }
        
        /// <summary>
        /// Timer tick, also called directly on ignition off. The timer is stopped while evaluating.
        /// A Driving driver whose status predates the last stop is reminded, or moved OnDuty if
        /// exempt, on ignition off or EMS loss, five minutes after the stop, and once more after
        /// twenty minutes. The finally block decides whether the timer keeps running.
        /// </summary>
        protected void evaluateMovingAndDrivingState(object sender, EventArgs e)
        {
            if (drivingStateReminderTimer != null)
            {
                drivingStateReminderTimer.Stop();
            }

            // Despite its name, true means keep ticking: the finally block restarts the timer, or
            // creates it when absent. False disposes it.
            bool shouldStopTimer = true;
            DateTime currentDateTime = Clock.UtcNow;

            try
            {
                // Seconds after the motion end before the first reminder.
                double firstTimer = 300;

				if (INACTIVITY_TIMER_DEBUG) firstTimer = 300;

                ELDDriverUser driver = eldService.GetDriver();
                if (driver != null)
                {
                    //Motion May Not Be OBD or Ignition could be Off Already, check it the still driver's not moving.
                    //Check if Valid Driving State.
                    if (driver.Status == StatusCode.Driving && !EldMovingState.Value && driver.StatusTime < EndMotionSnapshot.Time)
                    {
                        // The ignition check fires only when ignition went off after the last
                        // reminder. The connectivity check fires only when EMS dropped after the
                        // last reminder and, during a Bluetooth or BLE reconnect, has stayed down
                        // 60 seconds.
                        bool ignitionDetection = !IgnState.Value && drivingStateReminderUTC < IgnitionStateChangedUTC;
                        bool connectivityDetection = !eldService.EMSConnectionState && drivingStateReminderUTC < eldService.LastEmsDisconnectedTime
                                                     && eldService.LastEmsDisconnectedTime.AddSeconds(IsBtOrBleAndConnecting() ? 60 : 0) <= currentDateTime;

                        //Offline Detection //Ign IsOff Or LostConnectivity.
                        if (ignitionDetection || connectivityDetection)
                        {
                            //Prompt Immediately.
                            drivingStateReminderUTC = currentDateTime;

                            // An exempt driver is moved OnDuty at the snapshot time, and the timer
                            // is then disposed because nothing further needs watching.
                            if (driver.IsExemptDriver)
                            {
                                ChangeStatus(driver.DriverID, StatusCode.OnDuty, true, true, EndMotionSnapshot);
                                shouldStopTimer = false;
                            }
                            else
                            {
                                ShowDrivingStatusReminder(driver.DriverID);
                            }
                        }
                        else
                        {
                            // Check Timer 1
                            if (EndMotionSnapshot.Time.AddSeconds(firstTimer) < currentDateTime)
                            {
                                // Fires once per stop: after the reminder, drivingStateReminderUTC
                                // is later than motion end plus five minutes. Example: stop at T,
                                // tick at T+5:10 with last reminder T-10:00 prompts and stores
                                // T+5:10; the next tick skips.
                                if (EndMotionSnapshot.Time.AddSeconds(firstTimer) > drivingStateReminderUTC)
                                {
                                    //Ignition Is still Up or Relaunch after IgnOff, still show Driving Suggestion
                                    if (IgnState.Value || IgnitionStateChangedUTC < drivingStateReminderUTC)
                                    {
                                        //Prompt Immediately.
                                        drivingStateReminderUTC = currentDateTime;
                                        // The five-minute reminder fired, so the recent-stop
                                        // co-driver flag is cleared.
                                        vehicleStoppedWithinLastFiveMinutesAndCoDriverExists = false;
                                        if (driver.IsExemptDriver)
                                        {
                                            ChangeStatus(driver.DriverID, StatusCode.OnDuty, true, true, EndMotionSnapshot);
                                            shouldStopTimer = false;
                                        }
                                        else
                                        {
                                            ShowDrivingStatusReminder(driver.DriverID);
                                        }
                                    }
                                }
                            }
                        }

                        // Check Timer 2
                        if (EndMotionSnapshot.Time.AddMinutes(20) < currentDateTime)
                        {
                            // The second reminder needs a first one after this stop but before the
                            // twenty-minute mark. Example: stop at T, reminder at T+5:10, tick at
                            // T+20:05 prompts again and stores T+20:05, which blocks further
                            // prompts.
                            if ((EndMotionSnapshot.Time.AddMinutes(20) > drivingStateReminderUTC) && drivingStateReminderUTC > EndMotionSnapshot.Time) //If Last Motion Was After Last Remind, only prompt on a new stop.
                            {
                                //Prompt Immediately.
                                drivingStateReminderUTC = currentDateTime;
                                ShowDrivingStatusReminder(driver.DriverID);
                            }
                        }
                    }
                    else
                    {
                        // No stale Driving status to watch, so the timer is disposed, unless the
                        // finally block finds it already null.
                        shouldStopTimer = false;
                    }
                    // Unassigned driving is settled on every tick with a driver, but its result
                    // does not affect the timer here.
                    evaluateUnassignedDriving(firstTimer);
                }
                else if (!evaluateUnassignedDriving(firstTimer))
                {
                    // With no active driver the timer keeps running only while the unauthorised
                    // driver is in UnauthorizedDriving and the vehicle is stopped.
                    shouldStopTimer = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(this, ex);
            }
            finally
            {
                if (drivingStateReminderTimer != null)
                {
                    // Restarting also needs ELD enabled; otherwise the timer is released even when
                    // checks remain.
                    if (shouldStopTimer && IsEldEnabled)
                    {
                        drivingStateReminderTimer.Start();
                    }
                    else
                    {
                        // The handler is detached before disposal, and the field is nulled so
                        // initAndStartDrivingStateReminderTimer builds a fresh timer later.
                        drivingStateReminderTimer.Elapsed -= evaluateMovingAndDrivingState;
                        drivingStateReminderTimer.Dispose();
                        drivingStateReminderTimer = null;
                    }
                }
                else if (shouldStopTimer)
                {
                    // Covers direct calls made while no timer exists, such as from the
                    // ignition-off handler.
                    initAndStartDrivingStateReminderTimer();
                }
            }
        }

        /// <summary>
        /// Returns true while the unauthorised driver is in UnauthorizedDriving and the vehicle is
        /// stopped. In that case it moves them to UnauthorizedOnDuty once the stop is older than
        /// firstTimer seconds, or ignition is off, EMS is disconnected or ELD is disabled. A
        /// firstTimer of zero ends it at once.
        /// </summary>
        bool evaluateUnassignedDriving(double firstTimer)
        {
            bool isUnAuthorizedEnabled = false;
            BoolState emsConectivityState = StateService.This.Find<BoolState>("ems.connectivity");

            if (eldService.UnauthorizedDriver.Status == StatusCode.UnauthorizedDriving && !EldMovingState.Value)
            {
                if (EndMotionSnapshot.Time.AddSeconds(firstTimer) < Clock.UtcNow || !IgnState.Value || !emsConectivityState.Value || !IsEldEnabled)
                {
                    IELDVehicleSnapshot motionSnapshot = null;
                    // The motion-end snapshot is attached only if it is not older than the
                    // unauthorised driving status; otherwise the status change carries no
                    // snapshot.
                    if (EndMotionSnapshot.Time >= eldService.UnauthorizedDriver.StatusTime)
                    {
                        motionSnapshot = EndMotionSnapshot;
                    }

                    UpdateStatusChange(null, StatusCode.UnauthorizedOnDuty, null, true, motionSnapshot);
                }

                isUnAuthorizedEnabled = true;
            }
            return isUnAuthorizedEnabled;
        }

        /// <summary>
        /// Records every ignition change time. On ignition off it runs the driving check at once
        /// and closes unassigned driving with a zero threshold.
        /// </summary>
        protected virtual void IgnitionStateChanged(bool state)
        {
            IgnitionStateChangedUTC = Clock.UtcNow;
            bool ignIsOn = state;
            if (!ignIsOn)
            {
                evaluateMovingAndDrivingState(null, null);
                evaluateUnassignedDriving(0);
            }
        }

        /// <summary>
        /// Restarts the reminder timer on reconnect, but only while stopped and when no timer
        /// exists.
        /// </summary>
        protected virtual void EmsConnectivityState_StateChanged(bool connected)
        {
            if (connected && !EldMovingState.Value && drivingStateReminderTimer == null)
            {
                initAndStartDrivingStateReminderTimer();
            }
        }

        /// <summary>
        /// Prompted on every transition from login screen to driver screen or co driver screen
        /// </summary>
        /// <param name="driverId"></param>
        protected void VerifyUnidentifiedLogs(string driverId)
        {
			// Only counts unauthorised logs since the last logoff; zero shows nothing.
			if (eldService.UnauthorisedLogsCountSinceLastLogOff > 0)
			{
				ShowUnIdentifiedLogsExistNotification(driverId);
			}
        }

        protected abstract void ShowUnIdentifiedLogsExistNotification(string driverId);

        /// <summary>
        /// The driver ID is not used; it ends the same way as a completed logoff.
        /// </summary>
        protected virtual void ForceLogoff(string driverId)
        {
            ActionHandlerCompleteLogoff();
        }

        /// <summary>
        /// Notifies the active driver, and does nothing when no driver is active.
        /// </summary>
        protected void UnauthorizedRecordsReceived(BoolState state)
        {
            if (!string.IsNullOrEmpty(eldService.DriverID))
            {
                ShowUnIdentifiedLogsExistNotification(eldService.DriverID);
            }
        }

        /// <summary>
        /// If the startUdt and endUdt are not null, they are the preceding unassigned use logs.
        /// </summary>
        /// <param name="startUdt"></param>
        /// <param name="endUdt"></param>
        private void OnNewUnassignedPrecedingUseLogged(ELDDriverLogItem startUdt, ELDDriverLogItem endUdt)
        {
            var driver = eldService.GetDriver();
            // Prompts only when the active driver is Driving and their status began exactly one
            // second after the unassigned use ended. Example: end at T, Driving from T+1s prompts;
            // Driving from T+2s does not.
            if(driver == null || endUdt == null || driver.Status != StatusCode.Driving || driver.StatusTime.AddSeconds(-1) != endUdt.StatusTime)
                return;

            Logger.Debug(this, "New Preceding unassigned use detected", startUdt, endUdt);
            ELDUnassignedUseItem udt = new ELDUnassignedUseItem(startUdt, endUdt);
            ShowNewUnassignedPrecedingUsePrompt(udt);            
        }
        
        protected abstract void ShowNewUnassignedPrecedingUsePrompt(ELDUnassignedUseItem udt);

        /// <summary>
        /// Derived classes display the view for the given ID with these arguments.
        /// </summary>
        protected abstract void ShowView(int viewId, viewArgs args);

		/// <summary>
		/// Argument bag for views that remembers, next to each value, whether it was stored as a
		/// string or a boolean.
		/// </summary>
		protected class viewArgs : SafeDictionary<string, object>
		{
			/// <summary>
			/// Parallel map from key to the type recorded by the matching Put call.
			/// </summary>
			protected SafeDictionary<string, Type> dataType = new SafeDictionary<string, Type>();

			public void PutString(string key, string value)
			{
				this[key] = value;
				dataType[key] = typeof(string);
			}

			public void PutBoolean(string key, bool value)
			{
				this[key] = value;
				dataType[key] = typeof(bool);
			}

			/// <summary>
			/// Returns the stored object's text form whatever type was stored.
			/// </summary>
			public string GetString(string key)
			{
				return this[key].ToString();
			}

			/// <summary>
			/// Converts the stored object with Convert.ToBoolean, so stored strings must be "True"
			/// or "False" text.
			/// </summary>
			public bool GetBoolean(string key, bool defaultValue = false)
			{
				return Convert.ToBoolean(this[key]);
			}

			/// <summary>
			/// Returns the type recorded by PutString or PutBoolean for the key.
			/// </summary>
			public Type GetType(string key)
			{
				return dataType[key];
			}

			public bool IsBoolean(string key)
			{
				return dataType[key] == typeof(bool);
			}

			public bool IsString(string key)
			{
				return dataType[key] == typeof(string);
			}
		}

        /// <summary>
        /// Opens view 424 for the driver's unauthorised logs.
        /// </summary>
        public void ShowUnauthorisedDriverLogs(String driverId)
        {
            viewArgs dargs = new viewArgs();
            dargs.PutString("parDriverLogDriverID", driverId);

            ShowView(424, dargs);
        }

        /// <summary>
        /// US4283_ELD_Check_ActiveMode_When_Sign_Logs_Dialog_Shows_Up
        /// Returns true if app is background and otherNavApp is in foreground. On media/mobile.
        /// Returns true if app is OOC Mode...
        /// </summary>
        protected abstract bool IsAppBackgroundedAndNavAppForegrounded();
        /// <summary>
        /// US4616_ELD_Move_On_Timer_During_Bluetooth_Reconnect
        /// </summary>
        /// <returns></returns>
        public abstract bool IsBtOrBleAndConnecting();
    }
}
