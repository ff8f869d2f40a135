// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// External storage is the sdcard folder in the host's data folder: always mounted, not removable.
using System;
using System.IO;
using Android.App;

namespace Android.OS
{
	public class Environment : Java.Lang.Object
	{
		public const string MediaMounted = "mounted";
		public const string MediaRemoved = "removed";
		public const string MediaUnmounted = "unmounted";

		public static string DirectoryDownloads => "Download";
		public static string DirectoryDocuments => "Documents";

		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (ActivityThread.ExternalStorageDirectory);

		public static Java.IO.File DataDirectory => new Java.IO.File (ActivityThread.EnsureDirectory (Path.Combine (ActivityThread.DataDirectory, "data")));

		public static string ExternalStorageState => MediaMounted;

		public static bool IsExternalStorageRemovable => false;

		public static bool IsExternalStorageEmulated => true;

		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => new Java.IO.File (Path.Combine (ActivityThread.ExternalStorageDirectory, type));

		/// <summary>False for a path on external storage; for any other path there is no storage device and Android throws.</summary>
		public static bool InvokeIsExternalStorageRemovable (Java.IO.File path)
		{
			var full = Path.GetFullPath (path.ToString ());
			if (!full.StartsWith (Path.GetFullPath (ActivityThread.ExternalStorageDirectory), StringComparison.Ordinal))
				throw new Java.Lang.IllegalArgumentException ("Failed to find storage device at " + path);
			return false;
		}
	}
}
