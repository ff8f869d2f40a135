/*
 * Fills in the Android device description from build properties, the package info and the default
 * display. The constructor sets the identity fields first and then the serial through
 * InitDeviceSerial. It then derives version data from the package's version name and code, picks a
 * platform from the short device name and reads the screen size. Initialize is called last, after
 * every property is set. MustAskForValidSerial is also read by PermissionManager, which registers
 * phone-state access as required only when it reports true.
 */
using Android.Content.PM;
using Android.Runtime;
using Cyritro.Service.NavAPI;
using Evteza;
using Evteza.Diagnostics;
using System;
using Android.Graphics;
using Android.Views;

namespace Cyritro
{
    public class DroidDevice : DeviceInfo
    {
        /// <summary>
        /// Held so GetDisplayInfo can reach the window service; the constructor also reads the
        /// package manager and package name from it.
        /// </summary>
        readonly CyritroApplication application;

        public DroidDevice(CyritroApplication application) : base()
        {
            this.application = application;

            this.IsDevDevice = (this.AvlIdState.Value == "AE_358672051878860");
            this.OsVersion = Android.OS.Build.VERSION.Release;
            // The short name is the first three letters of the manufacturer, a dash and the model,
            // all lower-cased, so a manufacturer starting Abc with model XY1 gives abc-xy1; the
            // platform checks below match on prefixes of this name.
            this.Name = string.Concat(Android.OS.Build.Manufacturer.Substring(0, 3).ToLower(), "-", Android.OS.Build.Model.ToLower());
            this.DeviceModel = DeviceModel.Android;
            InitDeviceSerial();

            var manager = application.PackageManager;
            var info = manager.GetPackageInfo(application.PackageName, 0);
            this.Version = info.VersionName;
            this.BuildNumber = Android.OS.Build.VERSION.Incremental;
            // The version code is read as a UTC timestamp: its digits are parsed as yyMMddHHmm,
            // two digits each, with +00:00 appended, then converted to local time; a code of any
            // other shape makes ParseExact throw FormatException, which ends construction.
            this.BuildTime = DateTimeOffset.ParseExact(info.VersionCode.ToString() + "+00:00", "yyMMddHHmmzzz", null).LocalDateTime;
            // The offset is used only in the debug line below.
            var offsetUtc = System.TimeZone.CurrentTimeZone.GetUtcOffset(this.BuildTime);
            Logger.Debug(this, $"BuildTime: {this.BuildTime.ToUniversalTime():u}, Version: {this.Version}, Zone: {offsetUtc.TotalHours:+0;-#}:{offsetUtc.Minutes:00}");

            isMobile = false;

            // Prefixes are tested in order and the first match wins; the gar test matches the
            // manufacturer test PermissionManager uses to register its Dorleren entries, so both
            // classes agree on those devices.
            if (this.Name.StartsWith("gar"))
            {
                this.NavOwner = NavOwner.Dorleren;
                this.Platform = PlatformKind.DorlerenAndroid;
                this.HasComport = true;
            }
            else if (this.Name.StartsWith("unk"))
            {
                this.Platform = PlatformKind.UnknownAndroid;
            }
            else if (this.Name.StartsWith("asu-nexus"))
            {
                this.Platform = PlatformKind.Nexus7;
                this.IsTablet = true;
            }
            else if (this.Name.StartsWith("len-lenov"))
            {
                this.Platform = PlatformKind.Lenovo;
                this.IsTablet = true;
            }
            else if (!isMobile)
            {
                this.Platform = PlatformKind.AndroidTab;
                this.IsTablet = true;
            }
            else
            {
                var deviceId = application.DevId;
                this.AvlIdState.Value = "AE_" + deviceId;
                this.IsByod = true;
            }
            // The display size is read after the platform is chosen and before Initialize, so
            // Width and Height are already set when Initialize runs.
            GetDisplayInfo();
            Initialize();
        }

        /// <summary>
        /// Runs the base step first, then sets DeviceSerial from GetDeviceSerial; when only the
        /// fallback identifier was available, (a) is appended, so abc becomes abc(a) and the two
        /// sources can be told apart.
        /// </summary>
        public override void InitDeviceSerial()
        {
            base.InitDeviceSerial();
            var mSn = string.Empty;
            var hasValidSn = GetDeviceSerial(out mSn);
            if (!hasValidSn)
            {
                mSn = mSn + "(a)";
            }
            DeviceSerial = mSn;
        }

        private void GetDisplayInfo()
        {
            Point displaySize = new Point();
            var windowmanager = application.GetSystemService(Android.Content.Context.WindowService).JavaCast<IWindowManager>();
            var display = windowmanager.DefaultDisplay;
            // GetSize fills the point with the default display's size in pixels.
            display.GetSize(displaySize);
            this.Width = displaySize.X;
            this.Height = displaySize.Y;
        }


        /// <summary>
        /// Indicates whether we need to explicitly check for the Build.Serial permission.
        /// </summary>
        /// <returns><c>true</c> if a valid serial must be requested explicitly, <c>false</c> otherwise.</returns>
        public static bool MustAskForValidSerial()
        {
            // True only on API level 26 or higher when the legacy Build.Serial field reports
            // unknown, which is the case where the serial must come from GetSerial.
            return (Android.OS.Build.Serial.Equals("unknown") && ((int)Android.OS.Build.VERSION.SdkInt) >= 26);
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <returns><c>true</c> if success, otherwise <c>false</c>.</returns>
        /// <param name="sn">Serial Number.</param>
        public static bool GetDeviceSerial(out string sn)
        {
            // Starts from the legacy field; it is replaced only when the check above says the
            // runtime call is needed.
            var serialNumber = Android.OS.Build.Serial;

            if(MustAskForValidSerial()){
                try
                {                
                    // On these API levels GetSerial needs phone-state permission; if it throws,
                    // the warning is logged and the legacy value is kept, which then fails the
                    // success test below.
                    serialNumber = Android.OS.Build.GetSerial();
                }
                catch (Exception ex)
                {
                    Logger.Warn(nameof(DroidDevice), ex);
                }
            }

            // Success means a non-empty serial other than unknown; otherwise sn receives the
            // Android ID from secure settings and the method returns false.
            var success = (!string.IsNullOrEmpty(serialNumber) && !serialNumber.Equals("unknown"));

            if (!success)
                serialNumber = Android.Provider.Settings.Secure.GetString(Android.App.Application.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

            sn = serialNumber;

            return success;
        }

    }
}
