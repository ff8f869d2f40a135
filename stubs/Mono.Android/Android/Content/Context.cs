// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Every context of the app shares one implementation: the stand-in's process state (ActivityThread).
using System;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WindowService = "window";
		public const string AudioService = "audio";
		public const string ConnectivityService = "connectivity";
		public const string LocationService = "location";
		public const string TelephonyService = "phone";
		public const string UsbService = "usb";
		public const string AlarmService = "alarm";
		public const string KeyguardService = "keyguard";
		public const string NotificationService = "notification";
		public const string PowerService = "power";
		public const string UiModeService = "uimode";

		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => ActivityThread.Application;

		public virtual string PackageName => ActivityThread.PackageName;

		public virtual Resources Resources => Resources.System;

		public virtual Resources.Theme Theme => new Resources.Theme (0);

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual ContentResolver ContentResolver => ContentResolver.Instance;

		public virtual Looper MainLooper => Looper.MainLooper;

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

		public string GetText (int resId) => Resources.GetText (resId);

		/// <summary>
		/// The mode argument is ignored here, unlike Android from API 24 on, which throws
		/// SecurityException for WorldReadable or WorldWriteable.
		/// </summary>
		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return SharedPreferencesImpl.Get (name);
		}

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case WindowService:
				return WindowManagerImpl.Instance;
			case InputMethodService:
				return InputMethodManager.Instance;
			case LayoutInflaterService:
				return new LayoutInflater (this);
			case AudioService:
				return Android.Media.AudioManager.Instance;
			case ConnectivityService:
				return Android.Net.ConnectivityManager.Instance;
			case LocationService:
				return Android.Locations.LocationManager.Instance;
			case TelephonyService:
				return Android.Telephony.TelephonyManager.Instance;
			case UsbService:
				return Android.Hardware.Usb.UsbManager.Instance;
			case AlarmService:
				return AlarmManager.Instance;
			case KeyguardService:
				return KeyguardManager.Instance;
			case NotificationService:
				return NotificationManager.Instance;
			case PowerService:
				return PowerManager.Instance;
			case UiModeService:
				return UiModeManager.Instance;
			}
			// Any name not in the switch gives null here, while Android also returns a manager for
			// many other names, such as vibrator or clipboard.
			return null;
		}

		public virtual Permission CheckSelfPermission (string permission)
		{
			return ActivityThread.CheckPermission (permission);
		}

		public virtual void StartActivity (Intent intent)
		{
			ActivityThread.StartActivity (this, intent, -1, null);
		}

		public virtual ComponentName StartService (Intent service)
		{
			return ActivityThread.StartService (service);
		}

		public virtual bool StopService (Intent service)
		{
			return ActivityThread.StopService (service);
		}

		public virtual bool BindService (Intent service, IServiceConnection conn, Bind flags)
		{
			return ActivityThread.BindService (service, conn, flags);
		}

		public virtual void UnbindService (IServiceConnection conn)
		{
			ActivityThread.UnbindService (conn);
		}

		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			return ActivityThread.RegisterReceiver (this, receiver, filter);
		}

		public virtual void UnregisterReceiver (BroadcastReceiver receiver)
		{
			ActivityThread.UnregisterReceiver (receiver);
		}

		public virtual void SendBroadcast (Intent intent)
		{
			ActivityThread.SendBroadcast (intent);
		}
	}
}
