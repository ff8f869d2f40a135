/*
 * Hosts a translucent screen whose only job is to hand video playback to another app and then
 * close. On resume it launches the video player package as request 2; if that package is absent,
 * it opens a system chooser for video content as request 1. GetRealPathFromURI and getDataColumn
 * turn a picked item's URI into a file path, which is then opened with an ACTION_VIEW intent. The
 * static showList flag carries state across resumes: once something has been launched, the next
 * OnResume closes the activity and resets the flag for the next launch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;

using Cyritro.Views;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.TVP
{
    [Activity(Theme = "@style/Theme.Dialog.NoTitleTransluscent", LaunchMode = LaunchMode.Multiple)]
    public class TvpActivity : Activity
    {
        /// <summary>
        /// Static, so every instance of this activity shares it. True means the next OnResume
        /// should launch the player; false means a launched app has returned and this screen should
        /// close.
        /// </summary>
        static bool showList = true;

        const string TYPE_VIDEO = "video/*";

        const string VIDEO = "video";
        const string IMAGE = "image";
        const string AUDIO = "audio";
        const string EXTERNAL_STORAGE_DOCUMENTS = "com.android.externalstorage.documents";
        const string PROVIDERS_DOWNLOADS_DOCUMENTS = "com.android.providers.downloads.documents";
        const string PROVIDERS_MEDIA_DOCUMENTS = "com.android.providers.media.documents";

        const string VIDEO_PLAYER = "com.mediatek.videoplayer";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            Logger.Debug(this, "OnPause", requestCode, resultCode);

            // Request 1 is the chooser from ShowVideoList and request 2 is the player app from
            // ShowVideoPlayerApp. Android delivers this callback before OnResume, so that OnResume
            // sees any showList change made here.
            if (requestCode == 1)
            {
                if (resultCode == Result.Ok)
                {
                    try
                    {
                        // A null data intent or an unresolvable URI throws here or in
                        // GetRealPathFromURI (for example a non-numeric downloads id); the catch
                        // below only logs it.
                        var btoUri = data.Data;
                        string filepath = GetRealPathFromURI(this, btoUri);

                        if (filepath != null && File.Exists(filepath))
                        {
                            //設定路徑與意圖
                            Intent myIntent = new Intent(Intent.ActionView);
                            // From API 23 the file is shared as a content URI from this package's
                            // ".fileprovider" authority; older versions pass a plain file URI.
                            if ((int)Build.VERSION.SdkInt >= 23)
                                myIntent.SetDataAndType(Android.Support.V4.Content.FileProvider.GetUriForFile(ApplicationContext, ApplicationContext.PackageName + ".fileprovider", new Java.IO.File(filepath)), TYPE_VIDEO);
                            else
                                myIntent.SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(filepath)), TYPE_VIDEO);

                            // Lets the receiving player read the content URI it was given.
                            myIntent.AddFlags(ActivityFlags.GrantReadUriPermission);
                            StartActivity(myIntent);
                            // Makes the following OnResume finish this activity instead of
                            // launching the player again.
                            showList = false;
                        }
                        else
                        {
                            // A path that cannot be resolved or no longer exists gets a one-button
                            // notice instead of a playback attempt.
                            var dialog = new CommonDialog(
                                Resources.GetString(Cyritro.Resource.String.play_movie),
                                    new List<string>()
                                    {
                                        Resources.GetString(Resource.String.OK)
                                    }).AddContent(Resources.GetString(Cyritro.Resource.String.movie_file_not_exist), false, -1);

                            dialog.ShowDialog(null);
                        }
                    }
                    catch (System.Exception e)
                    {
                        Logger.Warn(this, e);
                    }
                }
                else if (resultCode == Result.Canceled)
                {
                    // Cancelling the chooser closes this screen.
                    Finish();
                }
            }
            else if (requestCode == 2)
            {
                // For the player app, only cancellation closes the screen here; other results are
                // left to OnResume, where showList is already false.
                if (resultCode == Result.Canceled)
                {
                    Finish();
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            Logger.Debug(this, "OnPause");
        }

        protected override void OnResume()
        {
            base.OnResume();
            Logger.Debug(this, "OnResume");

            // On the first resume of a launch, hand off to the player; a later resume, after the
            // launched app returns, takes the else branch.
            if (showList)
            {
                ShowVideoPlayerApp();
            }
            else
            {
                // video activity finished.
                Finish();

                // Reset after Finish because the flag is static and the next launch of this
                // activity must start the player again.
                showList = true;
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            Logger.Debug(this, "OnRestart");
        }

        private void ShowVideoList()
        {
            Intent mediaintent = new Intent("android.intent.action.MEDIA_SEARCH");
            mediaintent.SetType(TYPE_VIDEO);
            // This action replaces the MEDIA_SEARCH action given to the constructor, so the
            // chooser lists apps that return video content through GET_CONTENT; its result arrives
            // as request 1.
            mediaintent.SetAction("android.intent.action.GET_CONTENT");
            StartActivityForResult(Intent.CreateChooser(mediaintent, Resources.GetString(Resource.String.select_movie)), 1);
        }

        private void ShowVideoPlayerApp(string packageName = VIDEO_PLAYER)
        {
            // Null when the package is not installed or has no launcher entry, which triggers the
            // chooser fallback.
            var intent = this.PackageManager.GetLaunchIntentForPackage(packageName);

            if (intent != null)
            {
                StartActivityForResult(intent, 2);
            }
            else
            {
                ShowVideoList();
            }
            // Set in both branches, so returning to this activity from whichever app was launched
            // finishes it.
            showList = false;
        }

        #region 取得URI路徑

        //回傳Return the absoulte path from a DocumentProvider URI

        public static string GetRealPathFromURI(Context context, Android.Net.Uri uri)
        {
            // External storage, downloads and media-provider document URIs are resolved here.
            // Other document URIs fall through and return null.
            if ((int)Build.VERSION.SdkInt >= 19 && DocumentsContract.IsDocumentUri(context, uri))
            {
                // Document URIs from the three providers below are mapped to paths. A document URI
                // from any other provider, or from a non-primary storage volume, falls through to
                // the final return null.
                if (isExternalStorageDocument(uri))
                {
                    string docId = DocumentsContract.GetDocumentId(uri);
                    string[] split = docId.Split(':');
                    // Example: document id "primary:Movies/clip.mp4" splits into "primary" and
                    // "Movies/clip.mp4" and returns the external storage root plus
                    // "/Movies/clip.mp4".
                    if ("primary".Equals(split[0], StringComparison.OrdinalIgnoreCase))
                        return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/" + split[1];
                }
                else if (isDownloadsDocument(uri))
                {
                    string id = DocumentsContract.GetDocumentId(uri);
                    // A "raw:" id already holds the path, so "raw:/storage/x.mp4" gives
                    // "/storage/x.mp4". Otherwise the id must be numeric, or long.Parse throws to
                    // the caller.
                    if (id.StartsWith("raw:"))
                        return id.Substring(4);
                    Android.Net.Uri contentUri = ContentUris.WithAppendedId(Android.Net.Uri.Parse("content://downloads/public_downloads"), long.Parse(id));
                    return getDataColumn(context, contentUri, null, null);
                }
                else if (isMediaDocument(uri))
                {
                    // Example: "video:42" picks the external video table and queries the row whose
                    // _id is "42". A type other than image, video or audio leaves contentUri null.
                    string docId = DocumentsContract.GetDocumentId(uri);
                    string[] split = docId.Split(':');
                    string type = split[0];
                    string id = split[1];
                    Android.Net.Uri contentUri = null;
                    if (IMAGE.Equals(type))
                    {
                        contentUri = MediaStore.Images.Media.ExternalContentUri;
                    }
                    else if (VIDEO.Equals(type))
                    {
                        contentUri = MediaStore.Video.Media.ExternalContentUri;
                    }
                    else if (AUDIO.Equals(type))
                    {
                        contentUri = MediaStore.Audio.Media.ExternalContentUri;
                    }
                    string selection = "_id = ?";
                    return getDataColumn(context, contentUri, selection, new[] { id });
                }
            }
            else if ("content".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                // Plain content URIs are queried directly for their _data column.
                return getDataColumn(context, uri, null, null);
            }
            else if ("file".Equals(uri.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                // File URIs already carry the path.
                return uri.Path;
            }
            // Reached for other schemes and for document URIs the branches above do not map.
            return null;
        }

        /// <summary>
        /// Reads the _data column of the first row matched by uri plus the optional selection. It
        /// starts with uri.Path as the fallback, so an empty result, a null cursor or a swallowed
        /// query exception returns the URI's own path rather than null.
        /// </summary>
        public static string getDataColumn(Context context, Android.Net.Uri uri, string selection, string[] selectionArgs)
        {
            ICursor cursor = null;
            string column = "_data";
            string path = uri.Path;
            //根据id和type取数据
            string[] projection = { column };
            try
            {
                cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null);
                // MoveToFirst is false for an empty result, which leaves the fallback path in
                // place.
                if (cursor != null && cursor.MoveToFirst())
                {
                    int index = cursor.GetColumnIndexOrThrow(column);
                    path = cursor.GetString(index);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Closed in finally so the cursor is released on both the success and the
                // exception path.
                if (cursor != null)
                    cursor.Close();
            }
            return path;
        }


        /// <summary>
        /// Each of these three checks compares only the URI authority against a fixed provider
        /// name.
        /// </summary>
        public static bool isExternalStorageDocument(Android.Net.Uri uri)
        {
            return EXTERNAL_STORAGE_DOCUMENTS.Equals(uri.Authority);
        }

        public static bool isDownloadsDocument(Android.Net.Uri uri)
        {
            return PROVIDERS_DOWNLOADS_DOCUMENTS.Equals(uri.Authority);
        }

        public static bool isMediaDocument(Android.Net.Uri uri)
        {
            return PROVIDERS_MEDIA_DOCUMENTS.Equals(uri.Authority);
        }


        #endregion
    }
}
