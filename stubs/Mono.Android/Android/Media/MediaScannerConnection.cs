// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	/// <summary>
	/// There is no media database: each file counts as scanned at once, with no content uri.
	/// </summary>
	public class MediaScannerConnection : Java.Lang.Object
	{
		public static void ScanFile (Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
		{
			if (paths == null || callback == null)
				return;
			foreach (var path in paths)
				callback.OnScanCompleted (path, null);
		}

		public interface IOnScanCompletedListener : IJavaObject
		{
			void OnScanCompleted (string path, Android.Net.Uri uri);
		}
	}
}
