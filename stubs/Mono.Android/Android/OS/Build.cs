// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device the host plays: Android 8.1 (API 27).
namespace Android.OS
{
	public class Build : Java.Lang.Object
	{
		public static string Manufacturer => "DroidHost";
		public static string Model => "DroidHost";
		public static string Brand => "DroidHost";
		public static string Device => "droidhost";
		public static string Product => "droidhost";
		public static string Board => "droidhost";
		public static string Host => "localhost";
		public static string Id => "OPM1";
		public static string Type => "user";

		/// <summary>From API 26 the field says "unknown"; the serial is read through GetSerial.</summary>
		public static string Serial => "unknown";

		/// <summary>The device's serial, for an app holding READ_PHONE_STATE.</summary>
		public static string GetSerial ()
		{
			if (Android.App.ActivityThread.CheckPermission (Android.Manifest.Permission.ReadPhoneState) != Android.Content.PM.Permission.Granted)
				throw new Java.Lang.SecurityException ("getSerial: The user " + Android.App.ActivityThread.PackageName + " does not meet the requirements to access device identifiers.");
			return "DH0000000001";
		}

		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.OMr1;
			public static string Release => "8.1.0";
			public static string Incremental => "1";
		}
	}
}
