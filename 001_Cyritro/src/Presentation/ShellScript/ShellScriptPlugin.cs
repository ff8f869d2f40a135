/*
 * Offers to run a shell script found at the root of a detected SD card, and reports progress as
 * toasts. Detection comes from a check once the app has started and from the mount receiver
 * subscribed in Start. When the script file exists, a yes/no dialog that hides after 30 seconds
 * asks first. Yes runs the script with sh on a background task, passing the SD card path and the
 * external storage path. Output and error lines are logged while both streams are drained, and
 * Started, Running, Done or Failed toasts follow the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;
using Java.IO;
using Cyritro.Misc;
using Cyritro.RunTime;
using Cyritro.UI.Extensions;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.ShellScript
{
    public class ShellScriptPlugin : CyritroPlugin
    {
        const string TAG = "ShellScriptPlugin";
        const string SCRIP_NAME = "nw.update.sh";
        public static EventHandler ScriptRunComplete;
        public enum ShellScriptStatus
        {
            Started,
            Running,
            Done,
            Failed
        }
        Application application;

        public void ShowShellStatusToast(ShellScriptStatus status)
        {
            var resId = 0;
            switch (status)
            {
                case ShellScriptStatus.Started:
                    resId = Resource.String.shellscript_status_started;
                    break;
                case ShellScriptStatus.Running:
                    resId = Resource.String.shellscript_status_running;
                    break;
                case ShellScriptStatus.Done:
                    resId = Resource.String.shellscript_status_done;
                    break;
                case ShellScriptStatus.Failed:
                    resId = Resource.String.shellscript_status_failed;
                    break;
                default:
                    resId = Resource.String.shellscript_status_started;
                    break;
            }
            // The toast is posted to the UI thread because the status calls come from the
            // background task running the script.
            UIThreadRunnable.RunOnUiThread(() =>
                Android.Widget.Toast.MakeText(application, resId, Android.Widget.ToastLength.Long).Show());
        }

        ApkInstallReceiver apkInstallReceiver;

        public ShellScriptPlugin() :
            base(TAG)
        {
            this.application = ServiceContainer.GetService<Application>();
            CyritroEngine.AppStartedEvent += AppStartedHandler;
        }

        void AppStartedHandler(object sender, EventArgs e)
        {
            // A null path means no SD card was found, and the startup check does nothing.
            var sdPath = FileHelper.This.GetSDCardPath();
            if (sdPath != null)
            {
                SDCardDetected(sdPath);
            }
        }

        string scriptPath;

        public override void Start()
        {
            SDCardMountedReceiver.This.SDCardDetected += SDCardDetected;
            apkInstallReceiver = new ApkInstallReceiver();
        }

        public override void Stop()
        {
            base.Stop();
            if (application != null)
            {
                // The mount handler is removed only when the application service was found in the
                // constructor. The startup handler stays attached.
                SDCardMountedReceiver.This.SDCardDetected -= SDCardDetected;
            }
        }

        void SDCardDetected(string sdPath)
        {
            // scriptPath is kept in a field that the dialog callback reads later, so a second
            // detection before the answer changes which path runs.
            scriptPath = Path.Combine(sdPath, SCRIP_NAME);
            if (System.IO.File.Exists(Path.Combine(sdPath, SCRIP_NAME)))
            {
                ShowUpdateDialog(sdPath);
            }
        }

        void ShowUpdateDialog(string sdPath)
        {
            var btnYes = application.GetString(Resource.String.dialog_yes);
            var btnNo = application.GetString(Resource.String.dialog_no);
            var info = new CommonDialog(application.GetString(Resource.String.shell_script_dlg_title),
                new List<string>
                {
                    btnYes, btnNo
                }).SetTitleBarBackground(application.Resources.GetColor(Resource.Color.primary_theme_color))
                .SetTitleBarTextColor(Theme.ThemeUtils.This.ColorTable.TextColor)
                .AddContent(application.GetString(Resource.String.shell_script_dlg_content), false);
            info.AutoHideSeconds = 30;
            info.ShowDialog(
                (DialogResult res) =>
                {
                    // Only the yes button runs the script.
                    if (res.ButtonResult.Equals(btnYes))
                    {
                        // Inside the script the SD card path arrives as $1 and the external
                        // storage path as $2.
                        List<string> vars = new List<string>() {sdPath, Android.OS.Environment.ExternalStorageDirectory.AbsolutePath};
                        RunScript(scriptPath, vars, this);
                    }
                });
        }

        static bool RunScript(string scriptPath, List<string> vars, ShellScriptPlugin plugin = null)
        {
            var runScriptSucceed = true;
            try
            {
                // StartNew returns at once, so this catch sees only failures to start the task,
                // and true is returned even if the script fails later. Failures during the run are
                // reported by RunScriptPrivate.
                System.Threading.Tasks.Task.Factory.StartNew(() => { RunScriptPrivate(scriptPath, vars, plugin); });
            }
            catch (Exception ex)
            {
                runScriptSucceed = false;
                Logger.Debug(TAG, "RunScript()", scriptPath, string.Join(";", vars), ex.Message, ex.InnerException);
                plugin?.ShowShellStatusToast(ShellScriptStatus.Failed);
            }
            return runScriptSucceed;
        }

        static void RunScriptPrivate(string scriptPath, List<string> vars, ShellScriptPlugin plugin = null)
        {
            var rt = Java.Lang.Runtime.GetRuntime();
            try
            {
                plugin?.ShowShellStatusToast(ShellScriptStatus.Started);

                // An argument array instead of one command string keeps a path that contains
                // spaces as a single argument.
                List<string> cmd = new List<string> { "sh", scriptPath };
                cmd.AddRange(vars);
                var proc = rt.Exec(cmd.ToArray());
                plugin?.ShowShellStatusToast(ShellScriptStatus.Running);
                BufferedReader stdInput = new BufferedReader(
                    new InputStreamReader(proc.InputStream));
                BufferedReader stdError = new BufferedReader(
                    new InputStreamReader(proc.ErrorStream));

                // Standard error is drained on its own task while standard output is read here, so
                // neither pipe can fill and stall the script.
                var errTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    String line = null;
                    while ((line = stdError.ReadLine()) != null)
                    {
                        Logger.Error(TAG, "s: ", line);
                    }
                });

                String s = null;
                while ((s = stdInput.ReadLine()) != null)
                {
                    Logger.Info(TAG, "s: ", s);
                }

                // Done is shown only after both streams reach end of file.
                errTask.Wait();
                plugin?.ShowShellStatusToast(ShellScriptStatus.Done);
            }
            catch (Exception ex)
            {
                Logger.Error(TAG, "RunScript() Exception: ", ex.ToString());
                Logger.Error(TAG, "RunScript()", scriptPath, string.Join(";", vars), ex.Message, ex.InnerException);
                plugin?.ShowShellStatusToast(ShellScriptStatus.Failed);
            }
        }
    }
}
