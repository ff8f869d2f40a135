/*
 * Manages the connection to the Dorleren navigation service for DorlerenNavigation. Start binds
 * with this object as the connection listener, and the service then calls OnServiceConnected or
 * OnServiceDisconnected. Connection alone is not treated as ready. On connect, a scheduled task
 * polls IsServiceReady; once it turns true, the task fills DeviceInfo with serial and OS data,
 * tells the navigation it is available and raises the ready popup. SysProp reads Android system
 * properties through reflection to build the OS string.
 */
using System;
using Android.Content;
using Com.Dorleren.Android.Fleet.Api;
using Evteza;
using Evteza.Diagnostics;
using Java.Lang.Reflect;
using Cyritro.Misc;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Owns the bind/connect lifecycle with the Dorleren navigation service and records device serial
    /// and OS info once the service reports ready.
    /// </summary>
    public class DorlerenProvider : Java.Lang.Object, IConnectionListener
    {
        /// <summary>
        /// Key passed to IPopupService when the service becomes ready.
        /// </summary>
        public const string DorlerenProviderReadyPopup = "dorleren.provider.ready";

        private readonly Context context;
        private readonly DorlerenNavigation navigation;
        private bool isBound;
        private bool isConnected;

        public Context Context
        {
            get
            {
                return context;
            }
        }

        public bool IsBound
        {
            get { return isBound; }
            set
            {
                isBound = value;
                var status = isBound ? "Bound" : "Unbound";
                status += " the Dorleren navigation service";
                Logger.Debug(this, status);
            }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            set
            {
                isConnected = value;
                var status = isConnected ? "Connected" : "Disconnected";
                status += " the Dorleren navigation service";
                Logger.Debug(this, status);
            }
        }

        public DorlerenProvider(DorlerenNavigation navigation, Android.App.Application application)
        {
            this.navigation = navigation;
            // Binding uses the application context, which lives as long as the process rather than
            // a single screen.
            context = application.ApplicationContext;
        }

        public void Start()
        {
            try
            {
                NavigationProvider.Instance.BindService(context, this);
            }
            catch (Exception)
            {
            }
            // IsBound is set after the attempt whether or not BindService threw, so Stop will
            // still call UnbindService.
            IsBound = true;
        }

        public void Stop()
        {
            if (IsBound)
            {
                NavigationProvider.Instance.UnbindService(context);
                IsBound = false;
            }
        }

        public void OnServiceConnected(Java.Lang.Object p0)
        {
            IsConnected = true;

            // The task stops itself from inside its callback only once the service reports ready;
            // until then, each run just logs a trace and waits for the next.
            ServiceContainer.GetService<IScheduleTaskService>().AddTask("dorleren.provider.is.service.ready", 2, t =>
                {
                    if (NavigationProvider.Instance.IsServiceReady)
                    {
                        // DeviceInfo is filled before OnAvailabled and the popup, so code reacting
                        // to either already sees the serial and OS values.
                        BuildDeviceSerialAndOs();
                        t.Stop();
                        navigation.OnAvailabled(true);
                        ServiceContainer.GetService<IPopupService>().Popup(DorlerenProviderReadyPopup, true);
                        Logger.Trace(this, "Dorleren NavigationProvider is ready!!");
                    }
                    else
                    {
                        Logger.Trace(this, "Wait for the Dorleren NavigationProvider !!");
                    }
                },
            true);
        }

        private void BuildDeviceSerialAndOs()
        {
            var deviceId = NavigationProvider.Instance.GetSystemProperty("dorleren.unit.id");
            var deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            // The serial combines the Android build serial with the Dorleren unit id, e.g.
            // "ABC123/3901234567".
            deviceInfo.DeviceSerial = String.Format("{0}/{1}", Android.OS.Build.Serial, deviceId);

            var osVersion = SysProp.GetProp("ro.build.version.system");
            // OsVersion keeps its previous value when the property is missing or blank. Otherwise
            // it becomes the release followed by the property in parentheses, e.g. release R and
            // property P give "R(P)".
            if (!string.IsNullOrWhiteSpace(osVersion))
            {
                deviceInfo.OsVersion = String.Format("{0}({1})", Android.OS.Build.VERSION.Release, osVersion);
            }
        }

        public void OnServiceDisconnected(Java.Lang.Object p0)
        {
            // Only the connection flag is cleared; IsBound stays true, so Stop still unbinds.
            IsConnected = false;
        }
    }

    /// <summary>
    /// Reads Android system properties by reflection, since android.os.SystemProperties is not part
    /// of the public SDK.
    /// </summary>
    public static class SysProp
    {
        /// <summary>
        /// The class and its static get(String) method are each resolved once, on first use, and
        /// cached by the Lazy wrappers.
        /// </summary>
        private static System.Lazy<Java.Lang.Class> _class =
            new System.Lazy<Java.Lang.Class>(() => Java.Lang.Class.ForName("android.os.SystemProperties"));

        private static System.Lazy<Java.Lang.Reflect.Method> _GetMethod =
            new System.Lazy<Java.Lang.Reflect.Method>(() => _class.Value.GetDeclaredMethod("get",
            Java.Lang.Class.FromType(typeof(Java.Lang.String))));

        private static Java.Lang.Reflect.Method GetMethod
        {
            get
            {
                return _GetMethod.Value;
            }
        }

        public static string GetProp(string PropertyName)
        {
            // The method is static, so the target passed to Invoke is null; the Java string result
            // is then converted to a .NET string.
            var ret = GetMethod.Invoke(null, new Java.Lang.String(PropertyName));
            return ret.ToString();
        }
    }
}
