/*
 * Builds and wires the driver subsystems: login, status, auto status-change schemes, work time,
 * and two persisted setting objects. They are backed by dms.txt and a dms.smdp setting store. The
 * constructor creates them in dependency order and registers each with the store under a numeric
 * id before the store is loaded. Start loads the login, status and work-time state and marks the
 * service initialized. LoginService checks this flag before it sends driver id events or raises
 * popups. Most public members forward to LoginService or StatusService, and a "DT" NMEA handler
 * exposes test commands.
 */
#define DEBUG
using System;
using System.Collections.Generic;

using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Driver
{
    /// driver service class
    /// <seealso cref="ISM62Service"/>
    public class DriverService : IService, IDriverService
    {
        const string TAG = "DriverService";

        /// <see cref="DoingLogin"/>
        public const int DRIVER_ID = 1;

        /// <see cref="GetStatusKeeper"/>
        public const int DRIVER_STATUS = 2;

        /// <see cref="WorkTimeService"/>
        public const int DRIVER_WORKTIME = 3;

        /// <see cref="LoginService"/>
        public readonly LoginService loginService;

        /// <see cref="StatusService"/>
        public readonly StatusService statusService;

        /// <see cref="WorkTimeService"/>
        public readonly WorkTimeService worktimeService;

        /// <see cref="DriverScheme"/>
        public readonly DriverScheme driverScheme;

        /// <see cref="SM62Service"/>
        public readonly SM62Message loginHintConfig;

        internal readonly IniFile config;

        internal readonly IniSector mainSettings;

        internal readonly IPopupService PopupService;

        internal readonly SettingStorage settingStorage;

        /// <summary>
        /// Stays false until Start finishes. While it is false, LoginService skips driver id
        /// events, popups and the handling of id-enable changes.
        /// </summary>
        internal bool Initialized {get;set;}

        public IniFile Config
        {
            get
            {
                return config;
            }
        }

        /// <summary>
        /// initialized driver service.
        /// </summary>
        public DriverService()
        {
            Initialized = false;
            // Read once at construction. Later code in this service and in LoginService branches
            // on this fixed value.
            MobileMode = ServiceContainer.GetService<DeviceInfo>().IsMobile;
            PopupService = ServiceContainer.GetService<IPopupService>();

            var settingsFile = RuntimeEnvironment.This.GetConfigFilePath("dms.txt");
            config = new AutoIniFile("dms", 1, 60); // save dms.txt, per 60 seconds
            config.Load(settingsFile);
            mainSettings = config.MainSector;

            settingStorage = new SettingStorage(RuntimeEnvironment.This.GetConfigFilePath("dms.smdp"));

            // StatusService is created first because the DriverScheme constructor needs it. The
            // scheme is then handed back to StatusService, so each holds a reference to the other.
            statusService = new StatusService(this);
            // The ids 9, 10, 8, 62 and 39 tie each object to its records in the store.
            // DriverScheme and StatusAlways start their ToString output with their own ids, 10 and
            // 39.
            settingStorage.AddHandler(9, statusService);

            driverScheme = new DriverScheme(statusService);
            settingStorage.AddHandler(10, driverScheme);

            statusService.DriverScheme = driverScheme;

            /// cannot user direct new LoginService(this).
            loginService = new LoginService2(this);
            settingStorage.AddHandler(8, loginService);

            NmeaDispatcher.This.Add("DT", FeatureTestingHandler);

            loginHintConfig = new SM62Message();
            settingStorage.AddHandler(62, loginHintConfig);

            statusSentAlways = new StatusAlways(this);
            settingStorage.AddHandler(39, statusSentAlways);

            worktimeService = new WorkTimeService(this);

            // Every handler is registered before the store is loaded. If Load reports failure,
            // scheme 0 falls back to its defaults unless it is already available.
            if (!settingStorage.Load())
            {
                driverScheme.ResetScheme0();
            }
        }

        ///<summary>Device name of this service component. </summary>
        public string Name
        {
            get
            {
                return TAG;
            }
        }

        /// <summary>
        /// Gets the level of the services.
        /// </summary>
        /// <returns> Number 0-3. Base on current work level. </returns>
        public int ServiceLevel
        {
            get
            {
                // The levels are nested, so each service counts only when the ones before it are
                // enabled. For example, login and work time enabled with status disabled gives 1.
                // Reaching level 3 also runs CheckRestBreakParam, so reading this property has
                // that side effect.
                int level = 0;
                if (loginService.Enabled)
                {
                    ++level;
                    if (statusService.Enabled)
                    {
                        ++level;
                        if (worktimeService.Enabled)
                        {
                            ++level;
                            worktimeService.CheckRestBreakParam();
                        }
                    }
                }
                return level;
            }
        }

        internal bool MobileMode {get;private set;}

        /// <see cref="IService.Start()"/>
        public void Start()
        {
            loginService.Load();
            statusService.Load();
            worktimeService.Load();

            // This applies only on a mobile device with the login service not enabled. The
            // settings below make login usable there without activation or auto-logoff, with a
            // grace period of 6,000,000.
            if (MobileMode && ServiceLevel == 0)
            {
                // Disable auto-logoff
                loginService.AutoOffEnabled = false;
                // Enable ID, so driver can logon
                loginService.Enabled = true;

                // Disable write-in-pin.
                loginService.WaitActivation = false;

                // Make grace period infinite
                loginService.GracePeriodTime = 100000 * 60;
            }

            // From this point LoginService sends driver id events and raises login popups.
            Initialized = true;
        }

        /// <see cref="IService.Stop()"/>
        public void Stop()
        {
            // Work time, the ini config and the setting store are each flushed on stop. The config
            // is also saved periodically, as set up in the constructor.
            worktimeService.Save();
            config.Save();
            settingStorage.Save();
        }

        /// <see cref="IService.Order"/>
        public int Order
        {
            get
            {
                return 0;
            }
        }

        /// <see cref="ISM62Service.ChangeIdState"/>
        public void ChangeIdState(bool login, string pin, bool auto = false)
        {
            loginService.ChangeIdState(login, pin, auto);
        }

        /// <see cref="ISM62Service.LoginState"/>
        public bool LoginState
        {
            get
            {
                return loginService.LoginState;
            }
            set
            {
                loginService.LoginState = value;
            }
        }

        /// <see cref="ISM62Service.DriverName"/>
        public string DriverName
        {
            get
            {
                return loginService.Name;
            }
        }

        /// <see cref="ISM62Service.StatusList"/>
        public List<DriverStatus> StatusList
        {
            get
            {
                return statusService.StatusList;
            }
        }

        /// <see cref="ISM62Service.WorkTimeService"/>
        public IWorkTimeService WorkTimeService
        {
            get
            {
                return worktimeService;
            }
        }

        /// <see cref="ISM62Service.GetStatusKeeper"/>
        public DriverStatusKeeper GetStatusKeeper(int index)
        {
            return statusService.GetDefaultStatus(index);
        }

        /// <see cref="ISM62Service.CurrentStatus"/>
        public DriverStatus CurrentStatus
        {
            get
            {
                return statusService.CurrentStatus.Status;
            }
        }

        /// <see cref="ISM62Service.ChangeStatus"/>
        public void ChangeStatus(DriverStatus status, bool enforced)
        {
            ChangeStatus(DriverStatusMessage.Reason.Driver, status, enforced);
        }

        /// <see cref="ISM62Service.ChangeStatus"/>
        internal void ChangeStatus(DriverStatusMessage.Reason reason, DriverStatus status, bool enforced)
        {
            statusService.ChangeStatus(reason, status, enforced);
        }

        /// <see cref="ISM62Service.EnforcedLogoff"/>
        public void EnforcedLogoff(DriverStatusMessage.Reason reason, bool sendingStatus)
        {
            // With sendingStatus set, the default logoff status is applied first, but only when
            // its keeper is enabled and the service level is above 1. The logoff itself is always
            // sent as AutoLogoff, whatever reason is passed. It has no effect when no driver is
            // logged on.
            if (sendingStatus)
            {
                DriverStatusKeeper keeper = statusService.DefaultLogoff;
                if (keeper.Enabled && ServiceLevel > 1)
                {
                    DriverStatus status = statusService.items[keeper.id];
                    ChangeStatus(reason, status, true);
                }
            }
            SendLogoffMessage(LogonType.AutoLogoff);
        }

        /// <summary>
        /// feature testing.
        /// </summary>
        /// <param name="nmea">NMEA message</param>
        /// Values:
        /// <para>Change driver status</para>
        /// <c>TAG,DT,0</c> -- print current driver status/pin_no to debug console.
        /// <c>TAG,DT,1,status</c> -- change driver status.
        /// <c>TAG,DT,2,type</c> -- raise rest break alert. RestBreakEvent.
        /// <c>TAG,DT,3,boolState</c> -- change ignition state.
        /// <c>TAG,DT,4,Pin</c> -- logon
        /// <c>TAG,DT,5</c> -- logoff
        /// <c>TAG,DT,6</c> -- switch break alert. BreakAlertState.
        public void FeatureTestingHandler(string msgType, NmeaDataMessage nmea)
        {
            // Fields 0 and 1 carry the tag and "DT", so the feature number is in field 2.
            if (nmea.Count < 3)
            {
                // ignoring bad test command.
                return;
            }

            int feature = nmea.GetInt(2);
            switch (feature)
            {
                case 0:
                    Logger.Debug(TAG, "current status: " + statusService.CurrentStatus.ToString());
                    break;

                case 1:
                    // changing driver status
                    if (nmea.Count >= 4)
                    {
                        int statusId = nmea.GetInt(3);
                        var status = statusService.GetStatus(statusId);
                        // A null status is ignored, so a bad id changes nothing.
                        if (status != null)
                        {
                            ChangeStatus(DriverStatusMessage.Reason.Test, status, true);
                        }
                    }
                    break;

                case 2:
                    if (nmea.Count >= 4)
                    {
                        int type = nmea.GetInt(3);
                        // Only 0 to 2 are cast to RestBreakEvent; other values are dropped.
                        if (type >= 0 && type <= 2)
                        {
                            var evt = (RestBreakEvent)type;
                            worktimeService.OnRestBreakAlert(evt);
                        }
                    }
                    break;

                case 3:
                    if (nmea.Count >= 4)
                    {
                        bool ignition = nmea.GetBool(3);
                        loginService.IgnState.Value = ignition;
                        Logger.Debug(TAG, "Test ignition change: " + ignition);
                    }
                    break;

                case 4: // LOGIN    TAG,DT,4,pin_no
                    if (nmea.Count >= 4)
                    {
                        string pin = nmea[3];
                        // explicited login
                        ChangeIdState(true, pin);
                        Logger.Debug(TAG, "Driver logged on");
                    }
                    break;

                case 5: // LOGOFF:  TAG,DT,5
                    // Logs off using the pin already held by the login service, so the command
                    // needs no pin field.
                    ChangeIdState(false, loginService.Pin);
                    break;
                case 6: // Break alert switch
                    {
                        // Cycles the state through 0, 1 and 2. For example, 2 becomes (2 + 1) % 3
                        // = 0.
                        int nt = (((int)(worktimeService.BreakAlertState)) + 1) % 3;
                        worktimeService.BreakAlertState = (BreakAlertState)nt;
                    }
                    break;
            }
        }

        /// parameters from qube.
        public void SendLogoffMessage(LogonType logonType)
        {
            loginService.SendLogoffMessage(logonType);
        }

        public bool StatusSentAlways
        {
            get
            {
                return statusSentAlways.StatusSentAlways;
            }
        }

        bool doingLogin = false;

        ///<seealso cref="ISM62Service.DoingLogin"/>
        public bool DoingLogin
        {
            get
            {
                return doingLogin;
            }
            set
            {
                // The login timeout monitor is started or stopped on every assignment, even when
                // the value is unchanged. Only the stored flag is guarded by the check below.
                loginService.OnDoingLogin(value);
                if (doingLogin == value)
                {
                    return;
                }

                doingLogin = value;
            }
        }

        public bool Ignition
        {
            get { return loginService.IgnState.Value; }
        }

        readonly StatusAlways statusSentAlways;

        public bool StatusIsSelected
        {
            set
            {
                // Forwards to the auto-logoff executor, which the login service creates on first
                // access.
                loginService.AutoLogoffExecutor.StatusIsSelected = value;
            }
        }

        public string DriverPin
        {
            get
            {
                return loginService.Pin;
            }
            set
            {
                loginService.Pin = value;
            }
        }

        public DateTime? StatusBeginTime { get{ return statusService.StatusBeginTime; } }
    }
}
