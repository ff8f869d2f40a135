/*
 * Hosts the app's single landscape launcher and home screen as a fragment container, and routes
 * intents, key presses and options-menu choices to views shown through viewManager. OnCreate
 * checks permissions first. If it goes on, it initializes the application, inflates the layout and
 * calls InitLayout, which picks the first view to show. The static firstAppearence and
 * hadPermissonChecks flags outlive a single activity instance within the process. OnResume
 * registers ScreenStateReceiver and resumes the USB accessory, and OnPause unregisters the
 * receiver, so these two steps stay paired.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Cyritro.Pwm;
using Cyritro.Usb.Uart;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Service;
using Cyritro.Service.Driver;
using Cyritro.Service.Messaging;

using Java.IO;
using Cyritro.Service.NavAPI;
using Cyritro.Theme;
using Cyritro.Views;
using Cyritro;
using Cyritro.Misc;

namespace Cyritro.Presentation
{
	/// <summary>
	/// SingleInstance plus ClearTaskOnLaunch keeps one instance, so later launches arrive through
	/// OnNewIntent. The listed configuration changes are handled in place instead of recreating the
	/// activity. The filters make the activity a home/launcher target and start it when a USB
	/// accessory matching accessory_filter is attached.
	/// </summary>
	[Activity(Name="tn.MainActivity", Label = "@string/app_name_short", 
		MainLauncher = true, Exported = true,
		ScreenOrientation = Android.Content.PM.ScreenOrientation.SensorLandscape,
        ClearTaskOnLaunch = true,
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.UiMode)]
    [IntentFilter(new[]{"android.hardware.usb.action.USB_ACCESSORY_ATTACHED"})]
    [MetaData("android.hardware.usb.action.USB_ACCESSORY_ATTACHED", Resource="@xml/accessory_filter")]
    [IntentFilter(new String[]{Intent.ActionMain},
        Categories = new String[]{Intent.CategoryHome, Intent.CategoryDefault, Intent.CategoryLauncher})]
	public class MainActivity : BaseActivity
	{
        // Stays null when no accessory service is registered; OnResume checks for that before
        // resuming.
        private IUsbAccessoryInterface uartInterface;
        private DeviceInfo deviceInfo;
        bool _isGooglePlayServicesInstalled;
        Bundle bundle;
        // Broadcast action that ScreenStateReceiver turns into a long toast showing the intent's
        // "message" extra.
        const string IntentToastLong = "nw.intent.toast.long";

        

        public override string TAG
        {
            get { return "MainActivity"; }
        }

        public string DeviceName
        {
            get { return "Connected"; }
        }

        // The base class and InitLayout use frame_containerId to find the fragment hosted in the
        // main container.
        public MainActivity()
        {
            frame_containerId = Resource.Id.main_container;
        }

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                // Required permissions are checked on every launch, but missing optional ones only
                // send the user to the splash once per process. For example, with all required
                // permissions granted and one optional one missing, the first OnCreate shows the
                // splash and later ones continue.
                if (!PermissionManager.This.HasAllRequiredPermissions() || (!PermissionManager.This.HasAllOptionalPermissions() && (!hadPermissonChecks)))
                {
                    hadPermissonChecks = true;
                    Cyritro.Views.PermissionsActivity.ShowSplash(Application.Context);
                    // base.OnCreate must still run before Finish, or Android rejects the activity;
                    // passing null discards any saved state.
                    base.OnCreate(null);
                    Finish();
                    return;
                }

                  (Application as CyritroApplication).Initialize(this);

                base.OnCreate(bundle);
                this.bundle = bundle;
                SetContentView(Resource.Layout.main);
                viewManager.Owner = this;

                // These actions match ScreenStateReceiver.Action and IntentToastLong; the filter
                // is only registered in OnResume.
                intentFilters = new IntentFilter();
                intentFilters.AddAction("main.activity.screen.off");
                intentFilters.AddAction(IntentToastLong);

                screenStateReceiver = new MainActivity.ScreenStateReceiver(this);
                _isGooglePlayServicesInstalled = TestIfGooglePlayServicesIsInstalled();
                InitLayout();
            }
            catch (NullReferenceException e)
            {
                // Only a NullReferenceException is caught here, and the activity is recreated one
                // second later; any other exception propagates.
                Logger.Warn(TAG, "OnCreate() - NRE detected... Reloading");
                Logger.Error(this, e);
                Handler h = new Handler();
                h.PostDelayed(Recreate, 1000);
            }
        }

        void InitLayout()
        {
            ConnectivityIconNotification.This.UpdateIcon();
            if (ServiceContainer.TryGetService(out uartInterface))
                Logger.Debug(this, (uartInterface.IsEmbeddedUart ? "Embedded" : "Net") + " USB Uart");

            Fragment oldFragment = null;
            // Saved state is only present after a restore, when the fragment manager may already
            // hold a restored fragment in the container; in that case no new view is shown.
            if (bundle != null)
            {
                oldFragment = FragmentManager.FindFragmentById(this.frame_containerId);
                Logger.Debug(TAG, "Fragment from Bundle", oldFragment != null ? oldFragment.Id.ToString() : "null");
            }

            if (oldFragment == null)
            {
                ResetStack();
                // Because firstAppearence is static, a later instance in the same process re-shows
                // whatever view viewManager last had.
                if (!firstAppearence)
                {
                    var viewId = viewManager.ViewId;
                    viewManager.ShowView(viewId, this.bundle);
                }
                else
                {
                    // After an app restart the OS will notify to create the last
                    // view shown but our state might be different thus correct the view
                    if (this.bundle == null)
                    {
                        this.CyritroApplication.ShowFirstView();
                    }
                    else
                        viewManager.ShowView(this.startupViewID, this.bundle);
                }
            }

            if (firstAppearence)
            {
                firstAppearence = false;
                Logger.Info(this, "MainActivity is showing on the front !!");
            }
        }
        int startupViewID = 0;
        // With SingleInstance launches, relaunches and notification taps land here instead of
        // creating a new activity.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            int viewId;
            // When the base reports the intent as handled, nothing more happens; otherwise the
            // viewId it returns is the target unless the switch below replaces it.
            if (NewIntentForHomeButton(intent, out viewId))
                return;

            Bundle bundle = null;
            if (intent.Extras != null)
                bundle = intent.Extras;

            // A missing or unknown target keeps the base's viewId and the intent's extras as they
            // are.
            switch (intent.GetStringExtra("com.cyritro.notify.ui.target"))
            {
                case "com.cyritro.notify.inbox":
                    viewId = (int)MenuAction.Inbox;
                    break;
                case "com.cyritro.notify.reading":
                    viewId = (int)MenuAction.MessageReading;
                    // The reading view gets a fresh bundle with only container=false, and the
                    // intent's extras are dropped.
                    bundle = new Bundle();
                    bundle.PutBoolean("container", false);
                    IMessageService msgService = ServiceContainer.GetService<IMessageService>();
                    // The first message is only selected when the inbox holds at least one message.
                    if (msgService != null && msgService.Inbox != null && msgService.Inbox.Count > 0)
                        msgService.Inbox.SelectedItem = msgService.Inbox[0];
                    break;
            }

            viewManager.ShowView(viewId, bundle);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Night-mode sync and the "eld" acceleration flag are best-effort; a failure is only
            // logged, so the receiver and accessory steps below still run.
            try
            {
                ServiceContainer.GetService<IUiModeControl>().SyncNightMode(this,false);

                if (RuntimeEnvironment.This.Config.GetBool("eld"))
                {
                    Window.AddFlags(WindowManagerFlags.HardwareAccelerated);
                }
            }
            catch (Exception e)
            {
                Logger.Error(TAG, "OnResume()" + e.Message);
            }

            // On tablets the display is switched on and kept on while resumed; OnPause or the
            // screen-off broadcast clears KeepScreenOn again.
            if(DeviceInfo != null && DeviceInfo.IsTablet)
            {
            	BlackScreen.This.ScreenManager.TurnOnDisplay(PowerCase.MainActivity);
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            }

            RegisterReceiver(screenStateReceiver, intentFilters);
            if (uartInterface != null)
                uartInterface.ResumeAccessory();
        }

        protected override void OnPause()
        {
			if(DeviceInfo != null && DeviceInfo.IsTablet)
			{
                Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
			}

            // UnregisterReceiver throws if the receiver is not currently registered, so that
            // failure is swallowed.
            try
            {
                UnregisterReceiver(screenStateReceiver);
            }
            catch { }

			base.OnPause();
        }

        // Always returns false; only OnActivityResult can set the flag to true.
        bool TestIfGooglePlayServicesIsInstalled()
        {
            return false;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Any Ok result sets the flag, whatever the requestCode was.
            switch (resultCode)
            {
                case Result.Ok:
                    _isGooglePlayServicesInstalled = true;
                    break;

                default:
                    Logger.Debug("MainActivity", "Unknown resultCode {0} for request {1}", resultCode, requestCode);
                    break;
            }
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // On Dorleren 7-series devices, key events are also passed to the RFID reader, which
            // builds a key from them. The reader is created lazily on the first key press.
            if (DeviceInfo != null && DeviceInfoExtension.IsDorleren7Series(DeviceInfo))
            {
                if (rfidReader == null)
                    rfidReader = new RfidReader(null);

                rfidReader.OnKeyDown(keyCode);
            }

            // The key still goes through the normal base handling after the reader sees it.
            return base.OnKeyDown(keyCode, e);
        }

        // Returns the container's background colour when it is a plain ColorDrawable, otherwise
        // Transparent (0).
        int GetBackground()
        {
            View fragmentView = this.FindViewById<View>(Resource.Id.main_container);
            int color = (int)Color.Transparent;
            var drawable = fragmentView.Background;
            if (drawable is ColorDrawable)
                color = (int)(drawable as ColorDrawable).Color;
            return color;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Handled ids return true so the selection is not passed on; other ids go to the base.
            switch (item.ItemId)
            {
                case Resource.Id.options_menu_list_layout:
                    viewManager.ShowView((int)(MenuAction.ListDashboardSettings), null);
                    return true;
                case Resource.Id.options_menu_sort_ascending:
                    viewManager.ShowView((int)MenuAction.PlacePicked, null);
                    return true;
                case Resource.Id.unfix:
                    viewManager.ShowView((int)(MenuAction.AppLock), null);
                    return true;
                case Resource.Id.fix:
                    viewManager.ShowView((int)MenuAction.DriverTimeSettings, null);
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        RfidReader rfidReader;

        // While the field is null, every read tries the service container again, so a DeviceInfo
        // registered later is still picked up.
        private DeviceInfo DeviceInfo
        {
            get
            {
                if (deviceInfo == null)
                {
                    ServiceContainer.TryGetService(out deviceInfo);
                }
                return deviceInfo;
            }
            set
            {
                deviceInfo = value;
            }
        }

        // Static, so it is true only until the first InitLayout in the process completes.
        private static bool firstAppearence = true;
        Android.Content.IntentFilter intentFilters;
        ScreenStateReceiver screenStateReceiver;
        // Set only when the splash is shown; being static, it limits the optional-permission
        // prompt to once per process.
        static bool hadPermissonChecks;

        // Keeps a reference to the activity that created it, so it can change that activity's
        // window flags.
        public class ScreenStateReceiver : BroadcastReceiver
        {
            public const string Action = "main.activity.screen.off";
            private MainActivity activity;
            public ScreenStateReceiver(MainActivity activity)
            {
                this.activity = activity;
            }

            public override void OnReceive(Context context, Intent intent)
            {
                string action = intent.Action;
                if (action.Equals(Action))
                {
                    // Undoes the KeepScreenOn flag that OnResume sets on tablets, letting the
                    // display sleep.
                    activity.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
                }
                else if (action.Equals(MainActivity.IntentToastLong))
                {
                    string msg = intent.GetStringExtra("message");
                    Toast.MakeText(context, msg, ToastLength.Long).Show();
                }
            }
        }
    }
}
