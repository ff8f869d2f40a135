/*
 * Finds, downloads and installs upgrade APKs for the running app, and shows an update menu group
 * and dialogs while a valid one is waiting. A scheduled task exists only while SM57Settings.Period
 * is positive; it leads to CheckAndDownloadUpdate, which reads a version text file from the
 * server. DownloadApkFile then saves the APK to a temp file, which the completion handlers move to
 * the fixed upgrade path. The remote-availability and connectivity states can start a download of
 * UFSettings.Url directly. The shared Status state stops a second check or download from starting,
 * and IsVisible records whether UpgradeAPKExistsLocally found a valid newer package.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Java.Util;
using Cyritro;
using Cyritro.Misc;

using Cyritro.Service.Otap;
using Cyritro.Views;
using Newtonsoft.Json;
using Android.Views;
using Evteza;
using Evteza.IO;
using Evteza.Text.Smdp;
using System.IO;
using Evteza.Diagnostics;
using System.ComponentModel;
using Android.Support.V4.Content;

namespace Cyritro.Presentation.UpdateApp
{
	public class UpdatePlugin : CyritroPlugin, IUpdatePlugin
	{
        #region Fields
        private Cyritro.Views.ViewManager viewManager;
        private IMenu upgradeMenu;
        private Android.App.Application application;
        /// <summary>
        /// The current owner activity, set through ViewManager_OwnerChanged; starting install or
        /// uninstall activities and showing startup dialogs depend on it.
        /// </summary>
        private BaseActivity activity;
        /// <summary>
        /// Cleared before and set after the install request, so UpdateApplication's continuation
        /// can tell whether SilentInstallApk returned without throwing.
        /// </summary>
        private bool installCompleted;
        private BoolState ignitionState;
        /// <summary>
        /// Shared status state. The values Downloading and CheckingForUpdate work as a busy flag
        /// that every check and download entry point tests before it starts.
        /// </summary>
        public State<UpdateStatus> Status;
        private BoolState UFUpdateAvailable;
        private BoolState screenState;
        public IntState UpdateProgress;
        /// <summary>
        /// Limits CheckUpdatePackage to one local scan per 15 seconds; download completion and
        /// download error also refresh it.
        /// </summary>
        private DateTime lastPackageCheck = DateTime.MinValue;
        /// <summary>
        /// Time of the last timer-driven server check. OnTimeElapsed compares it in seconds against
        /// SM57Settings.Period; MinValue makes the first tick check at once.
        /// </summary>
        private DateTime lastUpdateCheck = DateTime.MinValue;
        private bool isVisible = false;
        private readonly BoolState netConnectivityState;
        private readonly bool isDorleren670;
        private readonly bool isDorleren770;
        /// <summary>
        /// Set when a periodic check fell due while offline, so the next connectivity gain runs it.
        /// </summary>
        private bool SM57CheckReady = false;
        const string UpdatePluginName = "Update";
        /// <summary>
        /// Final name of a complete download in the download folder; downloads are written under
        /// tempFileName first and moved here only on success.
        /// </summary>
        private const string UPGRADE_FILE_NAME = "MNAVOTAP.zip";
        private const string UPGRADE_LOCATION = "download";
        public const string UpdateKey = "SM.55";
        public const string UpdateSector = "UpdateApp";
        private const string tempFileName = "MNAVOTAP.tmp";
        /// <summary>
        /// Non-null exactly while the periodic task is registered; StartTimer and StopTimer use it
        /// as the on/off flag.
        /// </summary>
        private Evteza.IScheduleTaskService taskService;
        #endregion

        #region Properties
        public bool Initialising { get; private set; }
        /// <summary>
        /// True while a valid upgrade is waiting on the device.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }

            set
            {
                // Setting the same value does nothing. A change toggles the menu_update group on
                // the UI thread, but only once a menu exists and the view manager has an owner.
                if (isVisible != value)
                {
                    isVisible = value;

                    if (upgradeMenu != null && viewManager.Owner != null)
                        UIThreadRunnable.RunOnUiThread(() =>
                        {
                            upgradeMenu.SetGroupVisible(Resource.Id.menu_update, isVisible);
                        });
                }
            }
        }

        private string ApkUpgradeFile
        {
            // full path of upgrade APK on the device
            get
            {
                return RuntimeEnvironment.This.GetPath(UPGRADE_LOCATION, UPGRADE_FILE_NAME);
            }
        }

        private string ApkUpgradePath
        {
            // path to upgrade APK on the device
            get
            {
                // The download folder itself; the temp file name is joined onto this path.
                return RuntimeEnvironment.This.GetPath(UPGRADE_LOCATION, null);
            }
        }

        public string ApkFileName { get; private set; }

        private string BadgeServerFile
        {
            // full path of the version-tag file on the server
            get

            {
                // Version file named after the package: with Url "X/" and package "a.b" this gives
                // "X/a.b.txt".
                string url = $"{SM57Settings.Url}{application.PackageName}.txt";
                return url;
            }
        }

        private string ApkIndirectServerFile
        {
            // full path of the upgrade-file on the server
            get
            {
                // Uses ApkFileName, which CheckServerForUpdate fills from the url entry of the
                // version file; it stays null until that entry is parsed.
                string url = $"{SM57Settings.Url}{ApkFileName}";
                return url;
            }
        }

        /// <summary>
        /// Alternative server file path, named after the package name
        /// </summary>
        private string ApkFallBackServerFile
        {
            // full path of the upgrade-file on the server
            get

            {
                string url = $"{SM57Settings.Url}{application.PackageName}";
                return url;
            }
        }

        public SM55Message Settings { get; private set; }
        public SM57Message SM57Settings { get; set; }
        public UFMessage UFSettings { get; set; }
        public IniSector Config { get; private set; }
        #endregion

        /// <summary>
        /// Registers the plugin as IUpdatePlugin, loads the stored settings message, subscribes to
        /// the ignition, remote-availability, connectivity and screen states, and starts the
        /// periodic task if a positive period is already set. The application and the view manager
        /// are obtained later, in Start.
        /// </summary>
        public UpdatePlugin() : base(UpdatePluginName)
        {
            Evteza.Diagnostics.Logger.Info(nameof(UpdatePlugin), "UpdatePlugin()");

            Initialising = true;
            ServiceContainer.AddService<IUpdatePlugin>(this);
            Settings = new SM55Message(this);
            Config = RuntimeEnvironment.This.Config[UpdateSector];

            // A message stored under UpdateKey in the UpdateApp section, if present, is handed to
            // SmdpParser at startup.
            string smdpMessage = Config.GetValue(UpdateKey);
            if (!string.IsNullOrEmpty(smdpMessage))
                SmdpParser.This.Parse(SmdpMessage.Parse(smdpMessage, false));

            ignitionState = StateService.This.Find<BoolState>("ignition");
            ((State<bool>) ignitionState).StateChanged += Ignitionstate_StateChanged;
            this.Initialising = false;

            UFUpdateAvailable = StateService.This.Find<BoolState>("update.available.Remotely");
            ((State<bool>)UFUpdateAvailable).StateChanged += UpdateAvailableRemotely_StateChanged;
            

            Status = StateService.This.Find<State<UpdateStatus>>("update.status");
            SM57Settings = new SM57Message();
            // Static event: any change to that message state restarts or stops the periodic task
            // through SM57StateEvent.
            SM57Message.SM57StateChanged += SM57StateEvent;
            UpdateProgress = StateService.This.Find<IntState>("update.progress");
            if (SM57Settings.Period > 0)
                StartTimer();


            netConnectivityState = StateService.This.Find<BoolState>("net.connectivity");
            ((State<bool>)netConnectivityState).StateChanged += NetConnectivityState_StateChanged;


            // These device-model flags choose the broadcast install path in SilentInstallApk.
            var deviceType = ServiceContainer.GetService<DeviceInfo>();
            isDorleren670 = deviceType.IsDorleren670();
            isDorleren770 = deviceType.IsDorleren7Series();

            screenState = StateService.This.Find<BoolState>("pwn.screen.state");
            ((State<bool>)screenState).StateChanged += OnStateChanged;

        }
        /// <summary>
        /// Shows the restart toast, then installs on a worker task. The continuation runs whether
        /// or not Install threw. It hides the menu only when installCompleted became true, so a
        /// throwing install leaves the menu visible.
        /// </summary>
        public void UpdateApplication()
        {
            ShowPendingRestartToast();
            Evteza.Diagnostics.Logger.Info(this, "UpdateApplication()");

            Task.Factory.StartNew(() => Install()).ContinueWith(t => IsVisible = !installCompleted);
        }

        private void ShowPendingRestartToast()
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                var toast = Cyritro.Views.PopupToast.MakeText(application.ApplicationContext, application.GetString(Resource.String.app_banner), application.GetString(Cyritro.Resource.String.update_restart), Android.Widget.ToastLength.Long);
                toast.Show();
            });
        }




        /// <summary>
        /// Counts as done once the install request has been sent. SilentInstallApk only sends a
        /// broadcast or starts an activity, so this does not wait for the package to be installed.
        /// </summary>
        private void Install()
        {
            installCompleted = false;
            SilentInstallApk(this.ApkUpgradeFile);
            installCompleted = true;
            Status.Value = UpdateStatus.None;
        }

        /// <summary>
        /// GetPackageInfo throws when the package is absent; the empty catch turns that into false.
        /// </summary>
        private bool IsPackageInstalled(string packagename)
        {
            Boolean found = false;
            try
            {
                PackageManager pm = Evteza.ServiceContainer.GetService<Android.App.Application>().PackageManager;
                PackageInfo pi = pm.GetPackageInfo(packagename, Android.Content.PM.PackageInfoFlags.Activities);
                if (pi != null)
                    found = true;
            }
            catch (Exception)
            {
            }
            return found;
        }

        /// <summary>
        /// Opens the system uninstall prompt for the package through the current activity, in a new
        /// task.
        /// </summary>
        void UnInstallApp(string packagename)
        {

            Intent intent = new Intent(Intent.ActionDelete);
            intent.SetData(Android.Net.Uri.Parse("package:" + packagename));
            intent.AddFlags(ActivityFlags.NewTask);
            activity.StartActivity(intent);

        }

        /// <summary>
        /// Called by ApkInstallReceiver with a full path; a path that does not exist is ignored.
        /// </summary>
        public void InstallApk(string apkName)
        {
            if (System.IO.File.Exists(apkName))
            {
                SilentInstallApk(apkName);
            }
        }

        /// <summary>
        /// On the two device families that hold the special permission, the file is handed to the
        /// device install broadcast and a relaunch is scheduled 15 seconds later. Every other case
        /// falls back to the interactive system installer.
        /// </summary>
        private void SilentInstallApk(string apkName)
        {
            if ((isDorleren670||isDorleren770) && PermissionManager.This.HasDorlerenSilentInstallPermission())
            {
                const string DorlerenInstallerIntent = "com.dorleren.intent.action.INSTALL_APK";
                var dorlerenIntent = new Intent(DorlerenInstallerIntent);
                dorlerenIntent.SetDataAndNormalize(Android.Net.Uri.FromFile(new Java.IO.File(apkName)));
                application.SendBroadcast(dorlerenIntent);
                LaunchAutoStartIntent();
            }
            else
            {
                InteractiveInstallApk(apkName);
            }
        }

        /// <summary>
        /// Schedules a one-shot RTC alarm that broadcasts ActionUpdateComplete after
        /// timeoutSeconds; 15 gives now plus 15000 ms. CancelCurrent with the fixed request code
        /// cancels any pending intent made earlier with that code.
        /// </summary>
        void LaunchAutoStartIntent(int timeoutSeconds = 15)
        {
            const int AutoLaunchPendingIntentCode = 200001;
            var triggerIntent = new Intent(Constants.ActionUpdateComplete);
            var pendingIntent = PendingIntent.GetBroadcast(application.ApplicationContext, AutoLaunchPendingIntentCode, triggerIntent, PendingIntentFlags.CancelCurrent);
            var alarmManager = (AlarmManager)application.ApplicationContext.GetSystemService(Context.AlarmService);
            alarmManager.Set(AlarmType.Rtc, Calendar.Instance.TimeInMillis + timeoutSeconds * 1000, pendingIntent);

        }



        private void InteractiveInstallApk(string apkName)
        {
            Evteza.Diagnostics.Logger.Debug(this, "InteractiveInstallAPK: " + apkName);
            const string ApkDataType = "application/vnd.android.package-archive";

            Intent intentInstall;
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.N)
            {
                intentInstall = new Intent(Intent.ActionInstallPackage);

                var fileUri = FileProvider.GetUriForFile(Android.App.Application.Context, Android.App.Application.Context.PackageName + ".fileprovider", new Java.IO.File(apkName));
                Evteza.Diagnostics.Logger.Debug(this, "Install APK", fileUri);
                intentInstall.SetDataAndType(fileUri, ApkDataType);
                intentInstall.SetFlags(ActivityFlags.NewTask);
                intentInstall.SetFlags(ActivityFlags.GrantReadUriPermission);
            }
            else
            { // pre-Nougat
                intentInstall = new Intent(Intent.ActionView);
                intentInstall.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(apkName)), ApkDataType);
            }
            activity.StartActivity(intentInstall);
            LaunchAutoStartIntent(30);

        }



        /// <summary>
        /// Obtains the application and the view manager, which the dialogs, the package-name checks
        /// and the install paths all read. It then wires the owner-change handler and the popup
        /// keys, and creates UFSettings.
        /// </summary>
        public override void Start()
        {
            Evteza.Diagnostics.Logger.Info(nameof(UpdatePlugin), "Start()");
            application = Evteza.ServiceContainer.GetService<Android.App.Application>();
            viewManager = Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>();
            viewManager.OwnerChanged += ViewManager_OwnerChanged;

            // Runs with doChange false: lastPackageCheck is still stamped and a stale file can
            // still be deleted, but IsVisible is left as it is.
            bool curFoundUpgradeOnDevice = this.CheckUpdatePackage(doChange:false);

            // Popup keys "otap.complete" and "otap.error" are routed to the same completion and
            // error handlers that the downloads use.
            Evteza.ServiceContainer.GetService<Evteza.IPopupService>().Add("otap.complete", OtapDownloadComplete);
            Evteza.ServiceContainer.GetService<Evteza.IPopupService>().Add("otap.error", OtapDownloadError);

            UFSettings = new UFMessage();
        }

        /// <summary>
        /// Restarts the periodic task so that a changed period takes effect; a period of zero or
        /// less leaves it stopped.
        /// </summary>
        private void SM57StateEvent(object sender, EventArgs e)
        {
            if (taskService != null)
                StopTimer();

            if (SM57Settings.Period > 0)
                StartTimer();
        }

        /// <summary>
        /// The screen state is true while the screen is off, so the evaluation runs only when the
        /// screen turns back on.
        /// </summary>
        private void OnStateChanged(bool screenOff)
        {
            if (screenOff)
                return;
            this.EvaluateStartupUpdate();
        }

        /// <summary>
        /// Moves the menu, selection and lifecycle handlers from the old activity to the new one,
        /// then evaluates a startup notification. When the owner becomes null, the old handlers are
        /// removed and no new ones are added.
        /// </summary>
        private void ViewManager_OwnerChanged(BaseActivity owner)
        {
            if (this.activity != owner)
            {
                if (this.activity != null)
                {
                    this.activity.OptionsMenuCreated -= Activity_OptionsMenuCreated;
                    this.activity.OptionsMenuItemSelected -= Activity_OptionsMenuItemSelected;

                    this.activity.ActivityStateChanged -= Activity_ActivityStateChanged;
                }

                if (owner != null)
                {
                    this.activity = owner;
                    this.activity.OptionsMenuCreated += Activity_OptionsMenuCreated;
                    this.activity.OptionsMenuItemSelected += Activity_OptionsMenuItemSelected;

                    this.activity.ActivityStateChanged += Activity_ActivityStateChanged;

                    EvaluateStartupUpdate();
                }
            }
        }

        /// <summary>
        /// Only the AutoOnResume option acts here. If the menu is hidden it rescans, subject to the
        /// 15-second limit, and then shows the OK-only dialog if an upgrade is ready.
        /// </summary>
        private void EvaluateStartupUpdate()
        {
            if (screenState.Value) //If screen is turned off, donot show update evaluation popup.
                return;
            if (activity == null)
                return;
            if (Settings.NotificationOption == UpdateAppNotificationOptions.AutoOnResume)
            {
                //Update status of package manually over first, if initially its not visible.
                if (!this.IsVisible)
                    CheckUpdatePackage();
                if (this.IsVisible)
                {
                    ShowUpdateNotification();
                }
            }
        }

        private void Activity_ActivityStateChanged(BaseActivity.OnActivityStatusChangeState state)
        {
            switch (state)
            {
                case BaseActivity.OnActivityStatusChangeState.Resume:

                     // Each resume syncs IsVisible with the disk.
                     CheckUpdatePackage();

                    // removing the nav-7 app if detected present by upgrading
                    if (IsPackageInstalled(TDApackageName))
                       UnInstallApp(TDApackageName);

                    break;
                case BaseActivity.OnActivityStatusChangeState.Pause:
                    break;
                case BaseActivity.OnActivityStatusChangeState.Stop:
                    break;
                case BaseActivity.OnActivityStatusChangeState.Destroy:
                    break;
            }
        }

        private void Activity_OptionsMenuCreated(object sender, ActivityOptionsMenuCreatedEventArgs args)
        {
            args.Inflater.Inflate(Resource.Menu.app_upgrade_menu, args.Menu);
            // The menu is kept so that later IsVisible changes can toggle its group.
            this.upgradeMenu = args.Menu;

            // during development determine whether a downloaded apk exists so that
            // only thefirst time CheckForUpgrade() needs to be called below
            CheckUpdatePackage();

            // set to visible on menu creation
            upgradeMenu.SetGroupVisible(Resource.Id.menu_update, this.isVisible);



        }
        const string TDApackageName = "com.seldenex.FDT";
        const string DorlerenInstallerIntent = "com.dorleren.intent.action.INSTALL_APK";
        const string ApkDataType = "application/vnd.android.package-archive";
        /// <summary>
        /// Handles only menu_update_item; other items return false so the activity can process
        /// them.
        /// </summary>
        private bool Activity_OptionsMenuItemSelected(IMenuItem arg)
        {
            bool handled = false;
           
            if (arg.ItemId == Resource.Id.menu_update_item)
            {
                UpdateApplication();
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// Rescans the disk, sets Status to Error, and restarts the periodic task when a period is
        /// set. Status ends at None, which releases the busy guards so the next tick or trigger can
        /// retry.
        /// </summary>
        protected void OtapDownloadError()
        {
            this.lastPackageCheck = Cyritro.Clock.UtcNow;
            IsVisible = this.UpgradeAPKExistsLocally();
            Status.Value = UpdateStatus.Error;
            StopTimer();

            if (SM57Settings.Period > 0)
                StartTimer();
            Status.Value = UpdateStatus.None;
        }

        /// <summary>
        /// One OK button; any dialog result starts the update.
        /// </summary>
        private void ShowUpdateNotification()
        {
            if (this.IsVisible)
            {
                UIThreadRunnable.RunOnUiThread(() =>
                {
                    var buttonOk = application.GetString(Cyritro.Resource.String.ok);

                    var dialog = new Cyritro.Views.CommonDialog(
                        application.GetString(Resource.String.app_update_caption), new List<string> { buttonOk })
                        .AddContent(
                            application.GetString(Resource.String.app_update_message), false, -1);

                    dialog.ShowDialog(r =>
                    {
                        this.UpdateApplication();
                    });
                });
            }
        }

        /// <summary>
        /// Yes/No dialog; only the Yes result starts the update.
        /// </summary>
        private void ShowUpdateNotificationOption()
        {
            if (this.IsVisible)
            {
                UIThreadRunnable.RunOnUiThread(() =>
                {
                    var buttonYes = application.GetString(Cyritro.Resource.String.yes);
                    var buttonNo = application.GetString(Cyritro.Resource.String.no);

                    var dialog = new Cyritro.Views.CommonDialog(
                        application.GetString(Resource.String.app_update_caption), new List<string> { buttonNo, buttonYes })
                        .AddContent(
                            application.GetString(Resource.String.app_update_options_message), false, -1);

                    dialog.ShowDialog(r =>
                    {
                        if (r.ButtonResult == buttonYes)
                            this.UpdateApplication();
                    });
                });
            }
        }


        private void Ignitionstate_StateChanged(bool ignition)
        {
            //Evaluate on package visible status as well as palser nobtifation options directive.
            this.EvaluateNotificationOptions();
        }

        /// <summary>
        /// Acts only while an upgrade is waiting and ignition is off: OnIgnOff asks first, and
        /// AutoAtIgnOff installs at once. It runs on every ignition change and after every
        /// completed download.
        /// </summary>
        private void EvaluateNotificationOptions()
        {
            if (this.IsVisible)
            {
                //check for conditions only if visible is true.
                switch (Settings.NotificationOption)
                {
                    case UpdateAppNotificationOptions.OnIgnOff:
                        if (!ignitionState.Value)
                            this.ShowUpdateNotificationOption();
                        break;
                    case UpdateAppNotificationOptions.AutoAtIgnOff:
                        if (!ignitionState.Value)
                            this.UpdateApplication();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false without scanning if the last scan was at most 15 s ago. A scan at t=0
        /// blocks calls until t passes 15 s, so false can mean that no scan was made rather than
        /// that no upgrade exists. With doChange true, IsVisible follows the scan result.
        /// </summary>
        private bool CheckUpdatePackage(bool doChange = true)
        {

            //the tighter check is within UpgradeAPKExistsLocally, this additional check ensures
            // we don't be pestering multiple time on entering/closing app
             if (this.lastPackageCheck.AddSeconds(15) >= Cyritro.Clock.UtcNow)
                return false;

            this.lastPackageCheck = Cyritro.Clock.UtcNow;

            bool curFoundUpgradeOnDevice = this.UpgradeAPKExistsLocally();
            if ((curFoundUpgradeOnDevice != IsVisible) && doChange)
            {
                //If not same, reflect it
                this.IsVisible = curFoundUpgradeOnDevice;
            }


            return curFoundUpgradeOnDevice;

        }

        #region OTAP Auto Update
        /// <summary>
        /// Registers one task keyed by this object's ToString with interval 60; the non-null
        /// taskService check stops it being added twice. OnTimeElapsed enforces the actual Period.
        /// </summary>
        private void StartTimer()
        {
            if (taskService == null)
            {
                taskService = ServiceContainer.GetService<IScheduleTaskService>();
                taskService.AddTask(this.ToString(), 60, OnTimeElapsed);
            }
        }

        private void StopTimer()
        {
            if (taskService != null)
            {
                taskService.RemoveTask(this.ToString());
                taskService = null;
            }
        }

        /// <summary>
        /// With Period 3600 and a tick 120 s after the last check, this returns early. Once at
        /// least 3600 s have passed it stamps the time. If no valid upgrade is on disk and nothing
        /// is running, it then checks online, or marks the check pending until connectivity
        /// returns.
        /// </summary>
        protected void OnTimeElapsed(ScheduleTask task)
        {
            if (Clock.UtcNow.Subtract(lastUpdateCheck).TotalSeconds < SM57Settings.Period)
                return;
            lastUpdateCheck = Clock.UtcNow;
            if (!UpgradeAPKExistsLocally())
            {
                if (Status.Value == UpdateStatus.Downloading || Status.Value == UpdateStatus.CheckingForUpdate)
                    return;

                if (netConnectivityState.Value)
                    CheckAndDownloadUpdate(false);
                else
                    SM57CheckReady = true;
            }

        }

        /// <summary>
        /// On reconnection, a pending remote-announced download comes before a deferred periodic
        /// check, and a running check or download is left alone.
        /// </summary>
        private void NetConnectivityState_StateChanged(bool isWifiConnected)
        {
            //Wifi has reconnected, check if previous update need to be over written
            if (isWifiConnected)
            {
                if (Status.Value == UpdateStatus.Downloading || Status.Value == UpdateStatus.CheckingForUpdate)
                    return;

                if (UFUpdateAvailable.Value)
                {
                    Status.Value = UpdateStatus.Downloading;
                    StopTimer();
                    // A download that fails to start goes straight to the error path, which
                    // restarts the periodic task.
                    if (!DownloadApkFile(UFSettings.Url, true))
                        OtapDownloadError();
                }
                else if (SM57CheckReady)
                {
                    if (!UpgradeAPKExistsLocally())
                    {
                        SM57CheckReady = false;
                        CheckAndDownloadUpdate(false);
                    }
                }
            }
        }

        /// <summary>
        /// Downloads UFSettings.Url at once, without checking the version file, as the
        /// server-initiated kind so that its completion clears the availability flag. When offline,
        /// nothing happens here; NetConnectivityState_StateChanged picks the download up later.
        /// </summary>
        private void UpdateAvailableRemotely_StateChanged(bool updateAvailable)
        {
            if (updateAvailable)
                if (Status.Value != UpdateStatus.Downloading)
                {
                    // its not reqquired to check the status server. Manager has already notified the availaibility.
                    if (netConnectivityState.Value)
                    {
                        if (Status.Value == UpdateStatus.Downloading || Status.Value == UpdateStatus.CheckingForUpdate)
                            return;
                        else
                        {
                            Status.Value = UpdateStatus.Downloading;
                            StopTimer();
                            if (DownloadApkFile(UFSettings.Url, true))
                            {
                            }//if fails no choice. drop from download.
                            else
                                OtapDownloadError();

                        }
                    }
                }
        }

        /// <summary>
        /// Returns true both when a download started and when the server has nothing newer. False
        /// means busy, neither URL could start downloading, or an exception was thrown. The file
        /// named in the version file is tried first, then the package-named fallback.
        /// </summary>
        public bool CheckAndDownloadUpdate(bool isServerInitiated)
        {
            if (Status.Value == UpdateStatus.Downloading || Status.Value == UpdateStatus.CheckingForUpdate)
                return false;

            try
            {
                if (CheckServerForUpdate())
                {
                    Status.Value = UpdateStatus.Downloading;
                    StopTimer();
                    // True means only that the asynchronous download started; the completion
                    // handlers finish the work and restart the timer.
                    if (DownloadApkFile(this.ApkIndirectServerFile, isServerInitiated))
                    {
                    }
                    else
                    {
                        if (DownloadApkFile(this.ApkFallBackServerFile, isServerInitiated))
                        {
                        }
                        else
                        {
                            Status.Value = UpdateStatus.None;
                            if (SM57Settings.Period > 0)
                                this.StartTimer();

                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exp)
            {

                Evteza.Diagnostics.Logger.Error(nameof(UpdatePlugin), exp);
                Status.Value = UpdateStatus.None;
                if (SM57Settings.Period > 0)
                    this.StartTimer();
                return false;
            }
        }
        /// <summary>
        /// Check the version-tag file on the server for version
        /// and path to APK update file
        /// if a newer version is found, return true
        /// </summary>
        private bool CheckServerForUpdate()
        {
            // Status stays CheckingForUpdate only when this returns true; the caller then moves it
            // to Downloading.
            Status.Value = UpdateStatus.CheckingForUpdate;
            string badge = String.Empty; //the badge content on the OTAP server

            try
            {
                // read the badge file
                using (var webClient = new WebClient())
                {
                    using (var stream = webClient.OpenRead(BadgeServerFile))
                    using (var reader = new StreamReader(stream))
                    {
                        badge = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                Evteza.Diagnostics.Logger.Warn(this, "CheckServerForUpdate", "Could not read '" + BadgeServerFile + "'", e.Message);
                Status.Value = UpdateStatus.None;
                return false;
            }
            // find name of server APK file and its version
            String serverVersion = null;
            try
            {
                if (badge.ToLower().Contains("versionname"))
                {
                    // Tokens are split on spaces and each matching token is split on '='. For
                    // example, versionName='2.1.0' url='app.apk' gives serverVersion 2.1.0 and
                    // ApkFileName app.apk once the quotes are blanked and trimmed.
                    string[] splitArray = badge.Split(new char[] { ' ' });
                    foreach (string str in splitArray)
                    {
                        if (str.Contains("versionName"))
                        {
                            // Index [1] throws when the token has no '='; the catch below logs
                            // this, and serverVersion may stay null.
                            serverVersion = str.Split(new char[] { '=' })[1].Replace('\'', ' ').Trim();
                        }
                        if (str.ToLower().Contains("url"))
                        {
                            this.ApkFileName = str.Split(new char[] { '=' })[1].Replace('\'', ' ').Trim();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Evteza.Diagnostics.Logger.Error(this, "CheckServerForUpdate", "Could not extract Version", e.Message);
            }

            // check server versions against current version
            try
            {
                // A null or malformed version throws here and is treated as no update.
                // System.Version compares each part as a number, so 2.10 is newer than 2.9. The
                // local side is the assembly version.
                var serVer = new Version(serverVersion);
                var curVer = Assembly.GetExecutingAssembly().GetName().Version;
                if (serVer > curVer)
                {
                    Evteza.Diagnostics.Logger.Info(nameof(UpdatePlugin), $"New update {serverVersion} available!");
                    return true;
                }
            }
            catch (Exception e)
            {
                Evteza.Diagnostics.Logger.Error(this, "CheckServerForUpdate", "Could not compare versions", e.Message);
            }
            Status.Value = UpdateStatus.None;
            return false;
        }


        /// <summary>
        /// Check if APK file exists on the device
        /// returns true when the file holds a newer version of this package;
        /// a readable file that is not a valid upgrade is deleted
        /// </summary>
        public bool UpgradeAPKExistsLocally()
        {
            // Used only to time the check for the log line.
            var stamp = Clock.UtcNow;
            Boolean bIsvalid = false;
            var isLegit = true;
            var exist = File.Exists(ApkUpgradeFile);
            if(exist == false) return false;
            Evteza.Diagnostics.Logger.Info(this, "checkDeviceForUpdate", "found file", ApkUpgradeFile);
            try
            {
                PackageManager pm = Evteza.ServiceContainer.GetService<Android.App.Application>().PackageManager;
                // Returns null for a file that cannot be parsed as a package; that case is marked
                // as not legit.
                PackageInfo pi = pm.GetPackageArchiveInfo(this.ApkUpgradeFile, PackageInfoFlags.Activities);
                if (pi != null)
                {
                    Version devUpgradeVersion = new Version(pi.VersionName);
                    String upgradePackage = pi.PackageName;
                    Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                    String currentVersionPackageName = application.PackageName;
                    // Valid only if the version is strictly newer than the running assembly
                    // version and the package name is the same. For example, 1.2.0 on disk with
                    // 1.2.0 running is invalid.
                    if (devUpgradeVersion > currentVersion && upgradePackage.Equals(currentVersionPackageName))
                        bIsvalid = true;
                    Evteza.Diagnostics.Logger.Info(this, "checkDeviceForUpdate", (bIsvalid ? "Valid" : "Invalid"), $"current={currentVersionPackageName};{currentVersion}", $"Update={upgradePackage};{devUpgradeVersion}", Clock.UtcNow.Subtract(stamp));
                }
                else
                {
                    isLegit = false;
                }
            }
            catch (Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, ex);
                isLegit = false;
            }
            // Deletes only files that parsed as packages but are not valid upgrades; a file that
            // could not be parsed, or that threw, is kept.
            if (!bIsvalid & isLegit)
                File.Delete(ApkUpgradeFile);
            return bIsvalid;
        }



        /// <summary>
        /// Download APK file from the server satisfying to the OTAP schedule or server initiated trigger
        /// </summary>
        /// <param name="isServerInitiated">If <c>true</c>, is server initiated.</param>
        private bool DownloadApkFile(string fileURL, bool isServerInitiated)
        {

            var offlineData = ServiceContainer.GetService<DeviceInfo>();
            // Appends the device id and the current AVL id as query parameters to the URL being
            // downloaded.
            fileURL = fileURL + "?DeviceInfo=" + offlineData.DeviceId + "&Avlid=" + offlineData.AvlIdState.Value;
            try
            {
                using (var webClient = new WebClient())
                {
                    var uri = new Uri(fileURL);
                    webClient.DownloadProgressChanged += DownloadProgressChanged;
                    if (isServerInitiated)
                        webClient.DownloadFileCompleted += ServerInitiatedDownloadApkFileCompleted;
                    else
                        webClient.DownloadFileCompleted += PeriodicInitiatedDownloadApkFileCompleted;
                    // Returns as soon as the transfer starts and writes to the temp name in the
                    // download folder. The result arrives only through the completion handler
                    // chosen by isServerInitiated.
                    webClient.DownloadFileAsync(uri, RuntimeEnvironment.This.GetPath(ApkUpgradePath, tempFileName));
                    return true;
                }
            }
            catch (Exception ex)
            {
                Evteza.Diagnostics.Logger.Warn(this, "DownloadApkFile() failed!", ex.Message, "url=" + fileURL);
                return false;
            }
        }

        void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Feeds the shared progress state with the 0–100 percentage that WebClient
                // reports.
                UpdateProgress.Value = e.ProgressPercentage;
            }
            catch (Exception exp)
            {

                Evteza.Diagnostics.Logger.Error(this, $"{exp}");
            }
        }
        /// <summary>
        /// On error, the partial temp file is deleted and the error path runs. On success, any
        /// previous upgrade file is replaced by the temp file, so the fixed name holds only
        /// complete downloads.
        /// </summary>
        void PeriodicInitiatedDownloadApkFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Evteza.Diagnostics.Logger.Error(this, $"{e.Error}");
                System.IO.File.Delete(System.IO.Path.Combine(ApkUpgradePath, tempFileName));
                OtapDownloadError();
                return;
            }
            try
            {
                if (System.IO.File.Exists(this.ApkUpgradeFile))
                    System.IO.File.Delete(this.ApkUpgradeFile);
                System.IO.File.Move(System.IO.Path.Combine(ApkUpgradePath, tempFileName), this.ApkUpgradeFile);
            }
            catch (Exception exp)
            {

                Evteza.Diagnostics.Logger.Error(this, $"{exp}");
                OtapDownloadError();
                return;
            }
            OtapDownloadComplete();
        }
        /// <summary>
        /// Same steps as the periodic handler. On success it also clears the remote-available state
        /// and UFSettings, so the same announcement does not trigger another download.
        /// </summary>
        void ServerInitiatedDownloadApkFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Evteza.Diagnostics.Logger.Error(this, $"{e.Error}");
                System.IO.File.Delete(System.IO.Path.Combine(ApkUpgradePath, tempFileName));
                OtapDownloadError();
                return;
            }
            try
            {
                if (System.IO.File.Exists(this.ApkUpgradeFile))
                    System.IO.File.Delete(this.ApkUpgradeFile);
                File.Move(System.IO.Path.Combine(ApkUpgradePath, tempFileName), this.ApkUpgradeFile);
            }
            catch (Exception exp)
            {

                Evteza.Diagnostics.Logger.Error(this, $"{exp}");
                OtapDownloadError();
                return;
            }
            UFUpdateAvailable.Value = false; //library below parser is using this..should have better way of handling
            UFSettings.ClearUFMessage();
            OtapDownloadComplete();
        }
        /// <summary>
        /// Stamps lastPackageCheck before rescanning directly, so CheckUpdatePackage calls in the
        /// next 15 s are skipped. It then applies the notification option and restarts the periodic
        /// task if a period is set.
        /// </summary>
        protected void OtapDownloadComplete()
        {
            Status.Value = UpdateStatus.ReadyToInstall;
            this.lastPackageCheck = Cyritro.Clock.UtcNow;
            IsVisible = this.UpgradeAPKExistsLocally();
            EvaluateNotificationOptions();
            StopTimer();

            if (SM57Settings.Period > 0)
                StartTimer();
        }
        /// <summary>
        /// Values held by the shared update.status state.
        /// </summary>
        public enum UpdateStatus
        {
            None,
            CheckingForUpdate,
            Downloading,
            ReadyToInstall,
            Error,
        }

        #endregion
    }

}
