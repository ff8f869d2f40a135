/*
 * Builds and tears down the M-Nav runtime on Android by overriding the base engine's lifecycle
 * hooks. The constructor registers the UI runner, view manager, popup, date-format and language
 * services in ServiceContainer. Initialize runs SD-card provisioning and sets up logging and the
 * root folder. The build hooks then register views, the GPS provider, the navigation backend, the
 * device channel (serial or USB) and the monitors, and Shutdown releases what those hooks created.
 * The provisioning result is stored in a field during Initialize and only shown as a dialog in
 * OnStart. The navigation backend is chosen from the installed navigation packages, and chosen
 * again whenever an APK install completes.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Support.V4.Content.PM;
using Android.Support.V4.Graphics.Drawable;
using Android.Provider;
using Android.Media;
using Android.Telephony;
using Android.Util;
using Cyritro;
using Cyritro.Battery;
using Cyritro.Diagnostics;
using Cyritro.Dorleren;
using Cyritro.Language;
using Cyritro.Locations;
using Cyritro.Misc;
using Cyritro.MNav;  //for ELD
using Cyritro.MNav.EMS;
using Cyritro.NavApi;
using Cyritro.Permissions;
using Cyritro.Presentation;
using Cyritro.Presentation.PostSpeed;
using Cyritro.Presentation.ShellScript;
using Cyritro.Presentation.Terms;
using Cyritro.Presentation.Views;
using Cyritro.Pwm;
using Cyritro.Service;
using Cyritro.Service.JDS;
using Cyritro.Service.Messaging;
using Cyritro.Service.NavAPI;
using Cyritro.Service.Otap;
using Cyritro.Services;
using Cyritro.Cyradex;
using Cyritro.Theme;
using Cyritro.UI.Extensions;
using Cyritro.Usb.Uart;
using Cyritro.Views;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Http;
using System.Threading;
using System.Collections.Generic;


namespace Cyritro.RunTime
{

    public class CyritroEngine : CyritroBaseEngine
    {
        private const string TAG = "CyritroEngine";
        private const string EnvLoggingKeyword = "Env";
        /// <summary>
        /// Slot number in deviceChannelManager that holds the serial port service on BYOD devices;
        /// BuildSerialPortService fills it and Shutdown reads it back by the same number.
        /// </summary>
        private const int DashChannel = 10;
        private readonly CyritroApplication application;
        private OtapClient otap;
        private ConnectivityMonitor connectivityMonitor;
        private BatteryMonitor batteryMonitor;
        private VehicleInspection vis;
        private TimeBroadcastListener timeBroadcastListener;
        private WhereToButton whereToButton;
        private readonly ViewManager viewManager;
        private ServiceConnection<Cyritro.CyritroService> cyritroServiceConnection;
        private TrackPopup trackPopup;
        private BlackScreen blackScreen;
        private DockMonitor dockMonitor;
        /// <summary>
        /// Result code of ProvisioningProcess.Run, saved in Initialize and read in OnStart; it
        /// starts at RESULT_NO_CHANGE (0), which shows no dialog.
        /// </summary>
        private int provisioningResult = 0;
        /// <summary>
        /// Order matters: LoadNavigation reads the installed-package flags by position, index 0 for
        /// the first entry and index 1 for the second.
        /// </summary>
        private string[] navPackages = { "com.google.android.apps.maps", "com.cyradex.fleet" };
        private INavigation navigation;
        private JdsService jdsService;

        public CyritroEngine(CyritroApplication application)
            : base("M-Nav")
        {
            this.application = application;
            // The engine registers itself first, so anything created later in the constructor or
            // the lifecycle hooks can resolve it from ServiceContainer.
            ServiceContainer.AddService<CyritroEngine>(this);

            ServiceContainer.AddService<IUIRunner>(new UIRunner());

            // The same ViewManager instance is registered under IDroidViewManager and kept in both
            // the viewManager field and the IViewManager property, so the view registrations in
            // OnBegin reach the instance the container hands out.
            ServiceContainer.AddService<IDroidViewManager, ViewManager>(
                viewManager = new ViewManager(this));

            IViewManager = viewManager;

            ServiceContainer.AddService<IPopupService>(new PopupService2());
            ServiceContainer.AddService<IDateTimeFormtSetting>(new DateTimeFormatter(application));
            ServiceContainer.AddService<ILangStorage>(new LangAdapter(application));

            ZipBridge.Enabled = true;

            //Reload navigation when a navigation app has been installed.
            ApkInstallReceiver.InstallComplete += NavigationInstallComplete;
        }

        public static event EventHandler AppStartedEvent;
        
        protected override DeviceInfo GetDeviceInfo()
        {
            return new DroidDevice(application);
        }

        protected override void Initialize()
        {
            // Replace the default datetime retrieve
            DateTimeHelper.RetrieveTimeZone = TimeExtension.ToTimeZone;

            // 2. Copy the contents of the provisioning folder from SD Card (if any) to 
            //      applications root.
            string rootPath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "nw");
            // Provisioning runs before RootFolder is set and before AndroLogger is installed,
            // which is why ProvisioningProcess reports its failures through Android's Log; the
            // result is only stored here and shown later in OnStart.
            provisioningResult = ProvisioningProcess.This.Run(rootPath);

            LoggerConfiguration.This.AddGroupAlias(EnvLoggingKeyword, LogMask.Log01);
            Logger.Debug(this, "Application Root: " + rootPath);
            RuntimeEnvironment.This.RootFolder = rootPath;

            // The Debug call above runs before this assignment, so it goes to whichever logger was
            // in place before AndroLogger.
            Logger.ILogger = new AndroLogger();
            
            // The bug folder is resolved through RuntimeEnvironment, so this must come after
            // RootFolder is set.
            var bugFolder = RuntimeEnvironment.This.GetPath("bugs");
            BugReportHandler.Attach(application.ApplicationContext, bugFolder);

            this.DoSerialize = false;

            // base.Initialize runs last, after the time zone helper, root folder, logger and bug
            // handler are configured.
            base.Initialize();
        }

        /// <summary>
        /// Turns the stored provisioning code into a dialog. RESULT_NO_CHANGE shows nothing, and
        /// RESULT_ERROR uses the error text with a black_theme title bar. RESULT_PROVISIONED and
        /// RESULT_UPDATED use their own text with the theme2 title bar, and any other code shows
        /// the dialog with an empty message.
        /// </summary>
        private void ShowProvisioningResult()
        {
            string msg = string.Empty;
            int titleColor = Resource.Color.theme2;

            if (provisioningResult == ProvisioningProcess.RESULT_NO_CHANGE)
            {
                // Do nothing.
                return;
            }

            if (provisioningResult == ProvisioningProcess.RESULT_ERROR)
            {
                msg = Android.App.Application.Context.GetString(Resource.String.provisioning_error);
                titleColor = Resource.Color.black_theme;
            }

            if (provisioningResult == ProvisioningProcess.RESULT_PROVISIONED)
            {
                msg = Android.App.Application.Context.GetString(Resource.String.provisioning_success);
            }

            if (provisioningResult == ProvisioningProcess.RESULT_UPDATED)
            {
                msg = Android.App.Application.Context.GetString(Resource.String.provisioning_update);
            }

            var show = new CommonDialog(Android.App.Application.Context.GetString(Resource.String.provisioning),
                new List<string> { Android.App.Application.Context.GetString(Resource.String.nav_comfirm) })
                .AddContent(msg, false)
                .SetTitleBarBackground(Android.App.Application.Context.Resources.GetColor(titleColor));
            // The dialog closes itself after 30 seconds, and ShowDialog is given no result
            // callback.
            show.AutoHideSeconds = 30;
            show.ShowDialog(null);
        }

        /// <summary>
        /// Switches the active channel through the base channel manager, whereas
        /// BuildSerialPortService assigns SelectedChannel directly.
        /// </summary>
        internal void SetDeviceChannel(int devChannel)
        {
            deviceChannelManager.SelectChannel(devChannel);
        }

        /// <summary>
        /// Raises the static AppStartedEvent with this engine as sender; with no subscribers
        /// nothing happens.
        /// </summary>
        protected override void AppStarted()
        {
            if (AppStartedEvent != null)
                AppStartedEvent(this, EventArgs.Empty);
        }

        protected override void OnBegin()
        {
            base.OnBegin();

            // Every view id is registered with the same factory, CreateView, which maps the id
            // back to a view instance when the view manager needs one.
            viewManager.Add((int)CyritroView.MainView, CreateView);
            viewManager.Add((int)CyritroView.TrackingView, CreateView);
            viewManager.Add((int)CyritroView.AboutView, CreateView);
            viewManager.Add((int)CyritroView.SettingView, CreateView);
            viewManager.Add((int)CyritroView.LogView, CreateView);
            viewManager.Add((int)CyritroView.GpsView, CreateView);
            viewManager.Add((int)CyritroView.TermsView, CreateView);
            viewManager.Add((int)CyritroView.PermissionsView, CreateView);

            //Send Location to AsyncTextMessageSender for message sending.
            var gps = new NmeaGpsProvider();
            // Each location update is narrowed from double to float and pushed to
            // AsyncTextMessageSender, so outgoing messages carry the latest fix.
            gps.LocationUpdated += (g) => {
                AsyncTextMessageSender.UpdateLocation((float)g.Latitude, (float)g.Longitude);
            };

            // Registered as IGpsProvider; CyradexNavigation resolves this service lazily to answer
            // GetPosition.
            ServiceContainer.AddService<IGpsProvider, NmeaGpsProvider>(gps);
        }

        protected override void OnBeginBuild()
        {
            base.OnBeginBuild();

            // Look for nav packages 
            LoadNavigation();

            // LoadNavigation runs first because it sets DeviceInfo.IsByod from the chosen backend,
            // and this check depends on it; a Cyradex device whose license reports a provisioned
            // device gets IsByod false and therefore gets the shortcut.
            if (!base.DeviceInfo.IsByod)
            {
                AddShortcut();
            }

            // Carrier survives LoadNavigation only when neither package in navPackages is
            // installed, since finding either one overwrites NavOwner.
            if (application.DeviceInfo.NavOwner == NavOwner.Carrier)
            {
                whereToButton = new WhereToButton();
            }

            timeBroadcastListener = new TimeBroadcastListener();
            LoadJobDispatcher();

            ServiceContainer.AddService<QubeConnectivityMonitor>(new QubeConnectivityMonitor());
            ServiceContainer.AddService<EMSConnectivityMonitor>(new EMSConnectivityMonitor());
        }

        protected override void OnStart()
        {
            base.OnStart();

            
            ShowProvisioningResult();
            dockMonitor = new DockMonitor();
            SM70Message sm70 = SM70Message.This;
        }

        protected override void OnEndBuild()
        {
            base.OnEndBuild();

            // BYOD devices get a serial port on DashChannel; other platforms build a USB serial
            // service against the same deviceChannelManager.
            if (application.DeviceInfo.Platform == PlatformKind.Byod)
            {
                try
                {
                    // The serial port service below is built whether or not this permission check
                    // throws.
                    PermissionManager.This.HasDorlerenSerialPortPermission(false);
                }
                catch
                {
                    // Ignore - not worried if the driver is not available
                }

                BuildSerialPortService();
            }
            else
            {
                new UsbSerialBuilder().BuildUsbSerialService(application, deviceChannelManager);
            }

            otap = new OtapClient();

            connectivityMonitor = new ConnectivityMonitor();
            connectivityMonitor.Register(Android.App.Application.Context);

            batteryMonitor = new BatteryMonitor();
            batteryMonitor.Register(Android.App.Application.Context);

            //these classes should be refactored into device dependant builders
            if (!DeviceInfo.IsMobile)
            {
                // Non-mobile devices get the black screen, ringtone, vehicle inspection and
                // environment message singletons; mobile devices instead get the track popup and
                // the background CyritroService.
                blackScreen = BlackScreen.This;
                blackScreen.Init();

                Ringtone2 ringtone = Ringtone2.This;
                vis = new VehicleInspection();
                EnvMessage env = EnvMessage.This;
            }
            else
            {
                trackPopup = new CyritroTrackPopup();

                // The service is started before it is bound, and the auto location monitor is only
                // initialized from the ServiceConnected callback, once the binder is available.
                cyritroServiceConnection = new ServiceConnection<CyritroService>(null);
                cyritroServiceConnection.ServiceConnected += (s) =>
                {
                    Logger.Debug(TAG, "Callback to Cyritro service " + (s.Binder.IsBound ? "connected" : "disconnected"));
                    CyritroService service = s.Binder.Service;
                    InitAutoLocationMonitor();
                };

                cyritroServiceConnection.StartService();
                cyritroServiceConnection.BindService();
            }
        }

        public override void Shutdown()
        {
            // Only when an IUsbAccessoryInterface was registered: the accessory is destroyed,
            // given 100 ms, then disposed.
            IUsbAccessoryInterface uaInf;
            if (ServiceContainer.TryGetService(out uaInf))
            {
                uaInf.DestroyAccessory(true);
                Thread.Sleep(100);
                uaInf.Dispose();
            }

            if (base.DeviceInfo.Platform == PlatformKind.Byod)
            {
                // On BYOD the DashChannel slot holds the SerialPortService created in
                // BuildSerialPortService; auto connection is switched off before Stop is called.
                SerialPortService sps = (SerialPortService)deviceChannelManager[DashChannel];
                sps.AutoConnection = false;
                sps.Stop();
            }

            if (blackScreen != null)
                blackScreen.DeInit();

            if (cyritroServiceConnection != null)
                cyritroServiceConnection.StopService();

            // Releases the backend chosen by the latest LoadNavigation; for CyradexNavigation this
            // unregisters its callback when connected and then disconnects from the service.
            if (navigation != null)
                navigation.ShutDown();

            if (dockMonitor != null)
                Android.App.Application.Context.UnregisterReceiver(dockMonitor);

            // base.Shutdown runs after every resource created in this class has been released.
            base.Shutdown();
        }

        /// <summary>
        /// Factory passed to viewManager.Add; any id without a case here returns null.
        /// </summary>
        private IBaseView CreateView(int viewId)
        {
            switch ((CyritroView)viewId)
            {
                case CyritroView.MainView:
                    return new MainView();
                case CyritroView.SettingView:
                    return new SettingView();
                case CyritroView.AboutView:
                    return new AboutView();
                case CyritroView.LogView:
                    return new LogFragment();
                case CyritroView.GpsView:
                    return new LocationFragment();
                case CyritroView.TermsView:
                    return new TermsAndConditions();
                case CyritroView.PermissionsView:
                    return new PermissionsView();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates the NMEA scanner and serial port for DashChannel and wraps them in a
        /// SerialPortService built with autoConnect false. It stores that service in slot 10 and
        /// makes it the selected channel.
        /// </summary>
        private void BuildSerialPortService()
        {
            var scanner = NmeaScannerFactory.New(DashChannel);
            var dorlerenSerialPort = new DorlerenSerialPort(scanner);
            deviceChannelManager[DashChannel] = new SerialPortService(dorlerenSerialPort, autoConnect:false);
            deviceChannelManager.SelectedChannel = deviceChannelManager[DashChannel];
        }

        /// <summary>
        /// Runs on every completed APK install, so a navigation app installed while the engine runs
        /// replaces the current backend.
        /// </summary>
        void NavigationInstallComplete(object sender, EventArgs e)
        {
            LoadNavigation();
        }

        private void LoadNavigation()
        {
            // Flags come back in navPackages order, and the second entry is checked first, so it
            // wins. For example, {true, true} gives ThirdParty and {true, false} gives OnlineMaps,
            // while {false, false} leaves NavOwner at its earlier value.
            var installedPackageArray = application.FindInstalledPackages(navPackages, false);

            if (installedPackageArray[1])
            {
                application.DeviceInfo.NavOwner = NavOwner.ThirdParty;
            }
            else if (installedPackageArray[0])
            {
                application.DeviceInfo.NavOwner = NavOwner.OnlineMaps;
            }

            Logger.Debug(TAG, "application.DeviceInfo.NavOwner " + application.DeviceInfo.NavOwner);

            // Each owner picks a backend and sets IsByod. ThirdParty follows the Cyradex license
            // (a device that is not provisioned counts as BYOD), and Carrier is never BYOD.
            // OnlineMaps and the fallback, a plain Navigation marked as not third party, always
            // count as BYOD.
            switch (application.DeviceInfo.NavOwner)
            {
                case NavOwner.ThirdParty:
                    navigation = new Cyritro.Cyradex.CyradexNavigation();
                    base.DeviceInfo.IsByod = !((navigation as Cyritro.Cyradex.CyradexNavigation).License.IsProvisionedDevice);
                    break;

                case NavOwner.Carrier:
                    navigation = new DorlerenNavigation();
                    base.DeviceInfo.IsByod = false;
                    break;

                case NavOwner.OnlineMaps:
                    navigation = new GoogleNav();
                    base.DeviceInfo.IsByod = true;
                    break;

                default:
                    navigation = new Navigation() { IsThirdParty = false };
                    base.DeviceInfo.IsByod = true;
                    break;
            }

            //Possible crash when navigation.Initialize
            //Exception in android os not managed exception, so we need to prevent crash before find this.
            //ex) In Byod device, Failed connecting to Cyradex service or Failed find google navigation path,
            //these cause not managed exception in android os, so standard exception handler can't capture.
            //We need to set status carefully on each.
            navigation.Initialize(null);
            // The backend is initialized before it is registered; CyradexNavigation's Initialize
            // validates the license and only connects when a license is present.
            ServiceContainer.AddService(navigation, true);
        }

        /// <summary>
        /// PostSpeedService is registered only on BYOD platforms, while JdsService is created on
        /// every platform.
        /// </summary>
        private void LoadJobDispatcher()
        {
            if (DeviceInfo.Platform == PlatformKind.Byod)
                ServiceContainer.AddService(new PostSpeedService());

            jdsService = new JdsService();
        }

        //only for non BYOD devices.
        private void AddShortcut()
        {
            // Pins a launcher shortcut to MainActivity at most once; nothing happens when pinning
            // is unsupported or the preference flag is already set.
            if (!ShortcutManagerCompat.IsRequestPinShortcutSupported(Application.Context)) { return; }

            Context context = Application.Context;
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);
            string keyName = context.GetString(Resource.String.pref_key_is_shortcut_added);
            bool isShortcutAdded = prefs.GetBoolean(keyName, false);

            if (isShortcutAdded) { return; }

            string shortcutId = context.GetString(Resource.String.mobiel_shortcut_id);
            string shortcutLabel = context.GetString(Resource.String.mobile_shortcut_label_main_menu);

            IconCompat icon = IconCompat.CreateWithResource(context, Resource.Drawable.icon_launcher);
            
            Intent intentLaunch = new Intent(context, typeof(MainActivity)).SetAction(Intent.ActionMain);

            ShortcutInfoCompat shortcutInfo = new ShortcutInfoCompat.Builder(context, shortcutId)
                .SetShortLabel(shortcutLabel)
                .SetIcon(icon).SetIntent(intentLaunch)
                .Build();

            ShortcutManagerCompat.RequestPinShortcut(context, shortcutInfo, null);

            // The flag is committed right after the request is made, so later starts skip the
            // request regardless of its outcome.
            prefs.Edit().PutBoolean(keyName, true).Commit();
        }
        protected override HttpMessageHandler GetHttpMessageFactory()
        {
            return new System.Net.Http.HttpClientHandler();
        }
    }
}
