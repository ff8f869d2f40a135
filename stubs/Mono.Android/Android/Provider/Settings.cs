// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The system settings. Writing them needs WRITE_SETTINGS, and drawing over other apps needs
// SYSTEM_ALERT_WINDOW; both are given on a settings screen (ActionManageWriteSettings,
// ActionManageOverlayPermission), where the user allows what the app's manifest declares.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Provider
{
	public sealed class Settings : Java.Lang.Object
	{
		public const string ActionDateSettings = "android.settings.DATE_SETTINGS";
		public const string ActionManageOverlayPermission = "android.settings.action.MANAGE_OVERLAY_PERMISSION";
		public const string ActionManageWriteSettings = "android.settings.action.MANAGE_WRITE_SETTINGS";
		public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";

		static readonly Dictionary<string, string> values = new Dictionary<string, string> ();

		public static bool CanDrawOverlays (Context context) => context.CheckSelfPermission (Manifest.Permission.SystemAlertWindow) == Permission.Granted;

		/// <summary>A settings screen the app opens: the permission screens are answered as a user allowing what the manifest declares.</summary>
		internal static bool ShowScreen (Intent intent)
		{
			switch (intent.Action) {
			case ActionManageWriteSettings:
				ActivityThread.AllowDeclared (Manifest.Permission.WriteSettings);
				return true;
			case ActionManageOverlayPermission:
				ActivityThread.AllowDeclared (Manifest.Permission.SystemAlertWindow);
				return true;
			}
			return false;
		}

		public sealed class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";

			public static string GetString (ContentResolver resolver, string name)
			{
				if (name == AndroidId)
					return "d2f1c0b9a8e7d6c5";
				lock (values)
					return values.TryGetValue (name, out var v) ? v : null;
			}
		}

		public sealed class System : Java.Lang.Object
		{
			public const string ScreenOffTimeout = "screen_off_timeout";

			public static bool CanWrite (Context context) => context.CheckSelfPermission (Manifest.Permission.WriteSettings) == Permission.Granted;

			public static bool PutInt (ContentResolver cr, string name, int value)
			{
				if (!CanWrite (Application.Context))
					throw new Java.Lang.SecurityException (ActivityThread.PackageName + " was not granted this permission: android.permission.WRITE_SETTINGS.");
				lock (values)
					values [name] = value.ToString (global::System.Globalization.CultureInfo.InvariantCulture);
				return true;
			}
		}
	}
}
