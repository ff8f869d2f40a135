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

		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Context ApplicationContext => ActivityThread.Application;

		public virtual string PackageName => ActivityThread.PackageName;

		public virtual Resources Resources => Resources.System;

		public virtual PackageManager PackageManager => PackageManager.Instance;

		public virtual Looper MainLooper => Looper.MainLooper;

		public string GetString (int resId) => Resources.GetString (resId);

		public string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);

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
			}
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
