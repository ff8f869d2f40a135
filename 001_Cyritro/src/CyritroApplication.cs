/*
 * Application object that creates the engine on construction, initializes it once write-storage
 * permission allows, and starts it from Initialize. The constructor registers the application in
 * ServiceContainer, then creates and pre-initializes the engine and the bug report handler.
 * OnCreate clears the permanent-menu-key flag by reflection and tries initialization. Initialize
 * runs the engine, schedules a task that marks the runtime initialized and sets the device
 * channel, and starts the notification service. Memory callbacks save state or mark the app as
 * backgrounded, and OnTerminate shuts the engine down before exiting the process.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Telephony;
using Android.Views;
using Android.Runtime;

using Evteza.Diagnostics;
using Evteza.Text;
using Evteza;
using Evteza.IO;

using Cyritro.RunTime;
using Cyritro.Presentation;
using Cyritro.Theme;
using Cyritro.Misc;
using Cyritro.Views;


namespace Cyritro
{
    [Application(Debuggable = false, ManageSpaceActivity = typeof(MainActivity), Theme = "@style/DraraNiaLightTheme")]
    public class CyritroApplication : Application, ICyritroApplication
    {
        private const string TAG = "CyritroApplication";

        private readonly CyritroEngine engine;
        private readonly BugReportHandler bugReportHandler;

        private bool enterBackground;
        public CyritroEngine Engine { get { return engine; } }
        public DeviceInfo DeviceInfo { get { return engine.DeviceInfo; } }
        public bool EnterBackground
        {
            get { return enterBackground; }
            set
            {
                // Assigning the current value does nothing, so the log records only real
                // transitions.
                if (enterBackground == value) return;
                enterBackground = value;
                Logger.Debug(this, string.Format("Enter: {0}ground", enterBackground ? "back" : "fore"));
            }
        }

        public CyritroApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            var xx = typeof(YesNoPreference).FullName;

            EnterBackground = true;
            // The application is registered before the engine is created, so later Application
            // lookups through ServiceContainer resolve to this instance.
            ServiceContainer.AddService<Application>(this);
            UIThreadRunnable.RunOnUiThread(() => Logger.Debug("UIThread", "Test"));

            engine = new CyritroEngine(this);
            engine.PreInitialize();

            bugReportHandler = new BugReportHandler(DeviceInfo);
        }

        void SetTime(DateTime dt)
        {
            try
            {
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }

        private string devId;
        public string DevId
        {
            get
            {
                // The value is computed once and then cached. On Android O and later it uses the
                // IMEI, falling back to the MEID; earlier versions use DeviceId. Without the
                // phone-state permission, or with an empty result, it uses the wlan0 MAC address.
                // Colons are stripped, so "aa:bb:cc:dd:ee:ff" becomes "aabbccddeeff".
                if (devId == null)
                {
                    TelephonyManager tm = (TelephonyManager) GetSystemService(TelephonyService);

                    if (tm != null && PermissionManager.This.HasReadPhoneStatePermission(false))
                    {
                        if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                        {
                            devId = tm.Imei ?? tm.Meid;
                        }
                        else
                        {
#pragma warning disable CS0618 // 类型或成员已过时
                            devId = tm.DeviceId;
#pragma warning restore CS0618 // 类型或成员已过时
                        }
                    }

                    if (string.IsNullOrEmpty(devId)) devId = NetHelper.GetMacAddress("wlan0");
                    devId = devId.Replace(":", "");
                }

                return devId;
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();

            try
            {
                // Setting sHasPermanentMenuKey to false by reflection makes the framework treat
                // the device as having no hardware menu key. Java exceptions from this lookup are
                // swallowed, together with any from TryInitialize.
                var config = ViewConfiguration.Get(this);
                var menuKeyField = config.Class.GetDeclaredField("sHasPermanentMenuKey");
                if (menuKeyField != null)
                {
                    menuKeyField.Accessible = true;
                    menuKeyField.SetBoolean(config, false);
                }
                // Without write-storage permission, initialization is deferred; TryInitialize can
                // be called again later with an activity.
                if (PermissionManager.This.HasWriteExternalStoragePermission()) TryInitialize();
            }
            catch (Java.Lang.Exception)
            {
            }
        }

        internal bool TryInitialize(Activity activity = null)
        {
            bool initialized = engine.TryInitialize();
            if (initialized)
            {
                // The theme id is read before the UI mode control is created. If it has changed
                // afterwards, the given activity is recreated through a zero-delay post, so this
                // happens after the current call returns.
                var oIdx = ThemeUtils.This.ThemeId;

                UiModeControl uiMode = new UiModeControl(this);
                ServiceContainer.AddService<IUiModeControl>(uiMode);
                ServiceContainer.AddService<ICarModeControl>(uiMode);

                if (oIdx != ThemeUtils.This.ThemeId && activity != null)
                    UIThreadRunnable.PostDelayed(() => activity.Recreate(), 0);
            }

            return initialized;
        }

        public void Initialize(Activity activity)
        {
            // The device serial is initialized on every call; everything after the Started check
            // runs only while the engine is not yet started.
            engine.DeviceInfo.InitDeviceSerial();

            if (engine.Started) return;

            //Initialize Cyritro Engine.
            var theme = Theme;
            TryInitialize(activity);
            var themeStr = theme.ToString();
            Logger.Debug(TAG, "Theme: " + themeStr);

            Logger.Info(this, " >>> Cyritro application engine is started !!");
            engine.Run();
            Logger.Info(this, " >>> Cyritro application engine is running !!");
            
            var tmService = ServiceContainer.GetService<IScheduleTaskService>();
            tmService.AddTask(5, t =>
            {
                RuntimeEnvironment.This.Initialized = true;

                // Eld platforms default to channel 10 and others to 50, and a "devid" config value
                // overrides the default. The values 20 and 60 are never applied; for example, a
                // missing config on Eld applies channel 10.
                var devid = engine.DeviceInfo.Platform == PlatformKind.Eld ? 10 : 50;
                int channel = RuntimeEnvironment.This.Config.GetInt("devid", devid);
                if (channel != 20 && channel != 60) engine.SetDeviceChannel(channel);
            });

            var intent = new Intent(this, typeof(NotificationIconService));
            StartService(intent);
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            try
            {
                // Failures while saving state are swallowed, so the low-memory callback cannot
                // throw.
                engine.SaveState();
            }
            catch (Exception)
            {
            }
        }

        public override void OnTrimMemory(TrimMemory level)
        {
            base.OnTrimMemory(level);
            // Only levels from UiHidden upward mark the app as backgrounded; the lower
            // running-pressure levels leave the flag unchanged.
            if (level >= TrimMemory.UiHidden)
            {
                EnterBackground = true;
            }
        }
        
        public override void OnTerminate()
        {
            Logger.Debug(this, "OnTerminate()");
            base.OnTerminate();
            ConnectivityIconNotification.This.CancelAll();

            engine.Shutdown();

            // The exit runs on a separate task after 2 seconds, so OnTerminate returns after
            // Shutdown before the process ends.
            var t = new Task(() =>
            {
                System.Threading.Thread.Sleep(2000);
                Java.Lang.JavaSystem.Exit(0);
            });

            t.Start();
        }

        public string AvlId { get { return DeviceInfo.AvlIdState.Value; } }

        public void ShowFirstView()
        {
            Engine.ShowFirstView();
        }
    }
}
