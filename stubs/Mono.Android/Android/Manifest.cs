// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android
{
	public sealed class Manifest
	{
		public sealed class Permission
		{
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string ReadPhoneState = "android.permission.READ_PHONE_STATE";
			public const string SystemAlertWindow = "android.permission.SYSTEM_ALERT_WINDOW";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
			public const string WriteSettings = "android.permission.WRITE_SETTINGS";
		}
	}
}
