/*
 * Decides whether navigation maps are licensed and, on provisioned devices, asks the server for a
 * license file and stores the reply. ValidCyradexLicense checks the external storage folder and
 * content.lic and sets LicState. On a provisioned device without a license it sends an "lq"
 * request after a delay. The "lf" handler registered in the constructor writes the returned
 * license when the serial matches, adjusts settings_overload.ini and connects the API.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Linq;

using Android.OS;
using Android.Runtime;

using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;

namespace Cyritro.Cyradex
{
    public class CyradexLicense
    {
        private string folder;
        private string deviceSerial;
        private string productID;
        private bool hasSN;
        private CyradexNavigation cyradexNavigation;

        internal LicenseState LicState { get; private set; }
        /// <summary>
        /// A missing folder counts as licensed, as does a found file; LicenseRequested and
        /// LicensedExternally give false.
        /// </summary>
        public bool HasLicense
        {
            get
            {
                switch (LicState)
                {
                    case LicenseState.FolderNotFound:
                    case LicenseState.LicenseFound:
                        return true;
                    default:
                        return false;
                }
            }
        }
        public bool IsProvisionedDevice { get; private set; }

        internal CyradexLicense(CyradexNavigation cyradexNavigation)
        {
            this.cyradexNavigation = cyradexNavigation;
            this.folder = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "CyradexNavigation");
            // hasSN records whether a serial was obtained. It later selects the 's' or 'a' flag in
            // the request and the serial or android_id driver setting.
            this.hasSN = DroidDevice.GetDeviceSerial(out deviceSerial);

            SetProvisionedDevice();

            SmdpDispatcher.This.Add("lf", (k, s) =>
            {
                // Field 4 of the reply is compared with this device's serial, and field 5 is the
                // license text that gets written.
                string dev = s[4];
                var lic = s[5];
                if (dev.Equals(deviceSerial))
                {
                    string licFile = Path.Combine(folder, "Maps", "content.lic");
                    // An existing license file is kept; only a missing one is written, and only
                    // then is the settings file switched.
                    if (!File.Exists(licFile))
                    {
                        File.WriteAllText(licFile, lic);
                        ChangeAndroidId(hasSN);
                    }
                    // This check runs again, so a license that already existed also sets
                    // LicenseFound and triggers Connect.
                    if (File.Exists(licFile))
                    {
                        LicState = LicenseState.LicenseFound;
                        cyradexNavigation.CyradexApi.Connect();
                    }
                }
            });
        }

        private void SetProvisionedDevice()
        {
            var deviceInfo = ServiceContainer.GetService<DeviceInfo>();
            var sys = deviceInfo.BuildNumber;
            // A build number with this prefix and suffix is provisioned outright. Any other device
            // counts as provisioned unless the Play Store installer installed it, so a null
            // installer also gives true.
            if (sys.StartsWith("TB-7504F") && sys.EndsWith("_TN"))
            {
                IsProvisionedDevice = true;
            }
            else
            {
                var pm = ServiceContainer.GetService<Android.App.Application>().PackageManager;
                var install = pm.GetInstallerPackageName(CyradexNavigation.PackageName);
                const string vending = "com.android.vending";
                IsProvisionedDevice = install != vending;
            }
        }

        private void ChangeAndroidId(bool serial = false)
        {
            string fileToEdit = Path.Combine(folder, "Android", "settings_overload.ini");
            if (!File.Exists(fileToEdit))
            {
                Logger.Warn(this, "Can't find settings_overload.ini!!!");
                return;
            }

            // Open the file to read from.
            bool changed = false;

            var readText = File.ReadAllLines(fileToEdit);

            // Only the first m_strDrvDevice= line is rewritten, and the file is written back only
            // if its value actually differed.
            for (int i = 0; i < readText.Length; i++)
            {
                if (readText[i].StartsWith("m_strDrvDevice="))
                {
                    var val = string.Format("m_strDrvDevice={0}", serial ? "serial" : "android_id");
                    if (!readText[i].Equals(val))
                    {
                        readText[i] = val;
                        changed = true;
                    }
                    break;
                }
            }
            if (changed) File.WriteAllLines(fileToEdit, readText);
        }

        public bool ValidCyradexLicense()
        {
            // Without the external folder, the maps are assumed to be installed internally, so the
            // license is treated as valid.
            if (!Directory.Exists(folder))
            {
                Logger.Warn(this, "Assume Cyradex map is installed internally and already licensed!!!");
                LicState = LicenseState.FolderNotFound;
                return true;
            }

            string licFile = Path.Combine(folder, "Maps", "content.lic");
            if (File.Exists(licFile))
            {
                LicState = LicenseState.LicenseFound;
                return true;
            }

            if (IsProvisionedDevice)
            {
                Logger.Warn(this, "Requesting Cyradex Navigation Keys from server!!!");
                productID = GetProductID();
                LicState = LicenseState.LicenseRequested;
                // The request is sent on a background task after 5 seconds, and this method
                // returns false at once. For example, serial "ABC" with hasSN true and product
                // "P1" sends "ABC,s,P1"; with an empty product it sends "ABC,s".
                Task.Factory.StartNew(() =>
                {
                    System.Threading.Thread.Sleep(5000);
                    SmdpBroker.ToServer("lq", 1).Format("{0},{1}{2}", deviceSerial, hasSN ? 's' : 'a', !string.IsNullOrEmpty(productID) ? "," + productID : "").Send();
                });
            }
            else
            {
                Logger.Warn(this, "Please purchase Cyradex Navigation Keys!!!");
                LicState = LicenseState.LicensedExternally;
            }

            return false;
        }

        private string GetProductID()
        {
            string productID = string.Empty;
            string productIdFile = Path.Combine(folder, "Maps", "productid.info");
            if (File.Exists(productIdFile))
            {
                // The content is trimmed. A missing file gives an empty string, which drops the
                // product field from the request.
                productID = File.ReadAllText(productIdFile).Trim();
            }
            return productID;
        }
    }
}
