/*
 * Keeps the device's media index in step with video files. Adding asks the platform media scanner
 * to scan one path, and removing deletes rows from the external video table. The static
 * constructor captures the resolver and table URI once, and both methods share them.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Util;

namespace Cyritro.Presentation.TVP
{
	public class MediaScanner
	{
		private const string TAG = "TVP.MediaScanner";

		private static readonly Android.Net.Uri _rootUri;

		private static readonly ContentResolver _contentResolver;

		private const string MEDIA_QUERY_STRING = "_data=?";

		static MediaScanner()
		{
			_rootUri = MediaStore.Video.Media.ExternalContentUri;
			_contentResolver = Application.Context.ContentResolver;
		}

		public static void AddFileToGallery(string fileName)
		{
			Log.Debug(TAG, "Adding {0} to the gallery", fileName);

			MediaScannerConnection.ScanFile(
			  Application.Context,
			  new [] {fileName},
			  null,
			  null
			);
		}

		public static void RemoveFileFromGallery(string fileName)
		{
			Log.Debug(TAG, "Deleting {0} from the gallery", fileName);

			// Deletes each external video row whose _data column equals fileName exactly; the row
			// count that Delete returns is ignored.
			_contentResolver.Delete(
			  _rootUri,
			  MEDIA_QUERY_STRING,
			  new[] { fileName }
			);
		}
	}
}
