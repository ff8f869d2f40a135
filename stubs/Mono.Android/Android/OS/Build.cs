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

		public class VERSION : Java.Lang.Object
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.OMr1;
			public static string Release => "8.1.0";
		}
	}
}
