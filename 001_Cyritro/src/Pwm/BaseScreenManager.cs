/*
 * Controls the device screen through wake locks and the system screen timeout, and tracks screen
 * on/off broadcasts in a shared BoolState. TurnOffDisplay swaps in a partial wake lock and
 * shortens the timeout, so the screen goes off soon while the CPU keeps running. TurnOnDisplay
 * swaps in a bright wake lock that wakes the screen and sets a long timeout. Both also switch the
 * car mode display. RegisterReceiver must be called for OnReceive to get the configured actions,
 * and Unregister removes the receiver.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Views;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Theme;
using Java.Lang;
using Cyritro.UI.Extensions;
using Android.Preferences;

namespace Cyritro.Pwm
{
    public class BaseScreenManager : Java.Lang.Object, IScreenManager
    {
        protected readonly Context context;
        protected readonly PowerManager powerManager;
        PowerManager.WakeLock mWakeLock;
        protected readonly Application application;
        protected bool manuallyOffScreen;
        readonly ISharedPreferences sharedPreferences;
        readonly BoolState screenState;
        protected readonly string screenOnIntent;
        protected readonly string screenOffIntent;

        /// <summary>
        /// No-op fallback used when no ICarModeControl service is registered, so callers never need
        /// a null check.
        /// </summary>
        class DummyCarModeControl : ICarModeControl
        {
            void ICarModeControl.TurnOnDisplay(bool on)
            {}
        }

        ICarModeControl carModeControl;
        public ICarModeControl CarModeControl 
        {
            get 
            {
                if (carModeControl == null)
                {
                    if (!ServiceContainer.TryGetService<ICarModeControl>(out carModeControl))
                        carModeControl = new DummyCarModeControl();
                }
                return carModeControl; 
            }
        }
                
        ScreenOnOffBroadcastReceiver screenOnOffReceiver;

        /// <summary>
        /// Custom action names let subclasses react to other on/off intents; the short constructor
        /// uses the standard Android screen actions.
        /// </summary>
        public BaseScreenManager(Context context, string screenOnIntent, string screenOffIntent)
		{
            this.context                = context;
            powerManager                = (PowerManager)context.GetSystemService(Context.PowerService);
            application                 = ServiceContainer.GetService<Application>();
            sharedPreferences           = PreferenceManager.GetDefaultSharedPreferences(Application.Context);
            screenState                 = StateService.This.Find<BoolState>("pwn.screen.state");
            this.screenOnIntent         = screenOnIntent;
            this.screenOffIntent        = screenOffIntent;
        }

        public BaseScreenManager(Context context)
            : this(context, Android.Content.Intent.ActionScreenOn, Android.Content.Intent.ActionScreenOff)
        { }

        public bool IsScreenOn
        {
            get
            {
                bool screenOn = powerManager != null && powerManager.IsScreenOn;
                Logger.Debug(this, string.Format("screen is {0}.", screenOn ? "on" : "off"));
                return screenOn;
            }
        }

        protected PowerManager.WakeLock NewWakeLock(WakeLockFlags flags, string tag = "tag")
        {
            // This class holds one wake lock at a time: the previous lock is released before a new
            // lock, not yet acquired, is returned.
            if (mWakeLock != null)
            {
                mWakeLock.Release();
                mWakeLock = null;
            }
            return powerManager.NewWakeLock(flags, tag);
        }
				
		public virtual void TurnOffDisplay()
        {
            DeviceInfo deviceService = ServiceContainer.GetService<DeviceInfo>();
			mWakeLock = NewWakeLock(WakeLockFlags.Partial, "tag");
			mWakeLock.Acquire();
            application.SendBroadcast("main.activity.screen.off");
            CarModeControl.TurnOnDisplay( false );

			// The timeout is changed on non-BYOD devices, or on BYOD devices whose screen lock
			// preference is "1". The default "0" leaves BYOD devices untouched.
			if ( !deviceService.IsByod || sharedPreferences.GetString(application.GetString(Resource.String.ScreenLockPreference), "0").Equals("1") )
			{
                // Writing system settings needs the permission; without it the timeout is left as
                // it is.
                if (PermissionManager.This.HasSystemSettingsPermission())
                    Settings.System.PutInt(context.ContentResolver, "screen_off_timeout", 15000);
			}
			Logger.Debug(this, "Wait for 15 secs form screen OFF!");
			manuallyOffScreen = true;
		}
		
		public virtual void TurnOnDisplay(PowerCase n)
        {
            DeviceInfo deviceService = ServiceContainer.GetService<DeviceInfo>();
            CarModeControl.TurnOnDisplay(true);
            if (n != PowerCase.MainActivity) Logger.Debug(this, "Screen ON!", n);
			// AcquireCausesWakeup turns the screen on at once instead of only keeping an already
			// lit screen on.
			mWakeLock = NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "tag");
			mWakeLock.Acquire();
			if ( !deviceService.IsByod || sharedPreferences.GetString(application.GetString(Resource.String.ScreenLockPreference), "0").Equals("1"))
			{
				// Minutes: 30 gives 1,800,000 ms, and on AMT2000 20 gives 1,200,000 ms.
				int time = 30;
                if (ServiceContainer.GetService<DeviceInfo>().Platform == PlatformKind.AMT2000)
					time = 20;
                if (PermissionManager.This.HasSystemSettingsPermission())
                    Settings.System.PutInt(context.ContentResolver, "screen_off_timeout", time * 60 * 1000);
			}
        }
		
		internal void RegisterReceiver()
		{
            // Replaced on each call; only the latest receiver is kept for Unregister.
            screenOnOffReceiver = new ScreenOnOffBroadcastReceiver(this);
            IntentFilter intentFilter = new IntentFilter();
            intentFilter.AddAction(screenOnIntent);
            intentFilter.AddAction(screenOffIntent);
			application.RegisterReceiver (screenOnOffReceiver, intentFilter);
		}

		internal void Unregister()
		{
			if (screenOnOffReceiver != null)
				application.UnregisterReceiver (screenOnOffReceiver);
		}
		
		/// <summary>
		/// Note the inversion: the state is true after a screen-off broadcast and false after a
		/// screen-on broadcast.
		/// </summary>
		public virtual void OnReceive(string action)
		{
            if (action.Equals(screenOnIntent))
            {
                screenState.Value = false;
			}
            else if (action.Equals(screenOffIntent))
            {
                screenState.Value = true;
			}
		}
	}
}
