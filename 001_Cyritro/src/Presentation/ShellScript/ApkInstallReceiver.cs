/*
 * Listens for two app-wide broadcasts. The install broadcast asks the registered IUpdatePlugin to
 * install an APK named in the intent. The other broadcast raises the static InstallComplete event.
 * Each instance registers itself with the application context when it is constructed and
 * unregisters when it is disposed.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Net;
using Cyritro.Misc;
using System.IO;
using Cyritro.Presentation.UpdateApp;
using Evteza;

namespace Cyritro.Presentation.ShellScript
{
    public class ApkInstallReceiver : BroadcastReceiver
    {
        const string TAG = "ApkInstallReceiver";
        private Context application = null;
        private const string INTENT_INSTALL_APK = "nw.intent.install.apk"; 
        private const string INTENT_REINIT_NAVIGATION = "nw.intent.reinit.navigation";

        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                // A broadcast with a null action throws here, and the catch below logs it.
                if (intent.Action.Equals(INTENT_INSTALL_APK))
                {
                    IUpdatePlugin upgradeHandler = ServiceContainer.GetService<IUpdatePlugin>();
                    string apkName = intent.GetStringExtra("apk.name");
                    string sdCardPath = FileHelper.This.GetSDCardPath();
                    string apkPath = Cyritro.RuntimeEnvironment.This.GetPath(sdCardPath, apkName);

                    Evteza.Diagnostics.Logger.Debug(TAG, "OnReceive(): " + apkPath);
                    // The APK name must be non-empty, and the resolved path must lie under the SD
                    // card folder and exist; otherwise the broadcast is dropped without logging.
                    if (!string.IsNullOrEmpty(apkName) && !string.IsNullOrEmpty(apkPath) && IsInsideFolder(apkPath, sdCardPath) && File.Exists(apkPath))
                    {
                        upgradeHandler.InstallApk(apkPath);
                    }
                }
                else if (intent.Action.Equals(INTENT_REINIT_NAVIGATION))
                {
                    //re evaluate agagin,sycn back, navigation is left behind.
                    if (InstallComplete != null)
                        InstallComplete(this,EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Any failure is logged as a warning and not rethrown, including a missing action
                // or a failed install call.
                Evteza.Diagnostics.Logger.Warn(this, "OnReceive", intent + "", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Compares full paths by ordinal prefix. Adding one separator to the root stops a sibling
        /// such as /sdcardX/a.apk from matching /sdcard. GetFullPath resolves '..', so
        /// /sdcard/../etc/a.apk fails. An empty folder means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            root = root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Static, so every receiver instance raises the same handler list.
        /// </summary>
        public static EventHandler InstallComplete;
        public ApkInstallReceiver()
        {
            RegisterListener();
        }

        private void RegisterListener()
        {
            var intentFilter = new IntentFilter(INTENT_INSTALL_APK);
            intentFilter.AddAction(INTENT_REINIT_NAVIGATION);
            Android.App.Application.Context.RegisterReceiver(this, intentFilter);
        }

        protected override void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                Android.App.Application.Context.UnregisterReceiver(this);
            }
            base.Dispose(disposing);
        }
    }
}
