/*
 * Two kinds of helper live here: a display aspect-ratio reader, and a file-system helper that
 * finds a removable SD card and can copy folder trees and trim path parts. The SD-card search
 * reads /proc/mounts, keeps only the lines that mention storage, scores them by keyword and by
 * removability, and returns the mount point of the first acceptable line. FileHelper is used
 * through the static This instance. Errors are logged and turned into null, empty or false results
 * instead of being thrown.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Evteza.IO;
using System.IO;
using System.Linq;

namespace Cyritro.Misc
{
    public static class WindowManagerExtensions
    {
        /// <summary>
        /// Returns Xdpi / Ydpi in portrait and Ydpi / Xdpi in landscape. It starts at 1 and stays 1
        /// when no window manager is returned.
        /// </summary>
        public static float GetApsectratio(this Context context)
        {
            var aspectRatio = 1f;
            var windowManager = context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
            if (windowManager != null)
            {
                var metrics = new DisplayMetrics();
                windowManager.DefaultDisplay.GetMetrics(metrics);

                var width = metrics.WidthPixels;
                var heigth = metrics.HeightPixels;
                var size = metrics.Density;

                if (context.Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
                    aspectRatio = metrics.Xdpi / metrics.Ydpi;
                else
                    aspectRatio = metrics.Ydpi / metrics.Xdpi;
            }

            return aspectRatio;
        }
    }

    public class FileHelper : IFileSystemHelper
    {
        private const string TAG = nameof(FileHelper);
        private const string SD = "sd";
        private const string EXT = "ext";
        private const string CARD = "card";
        private const string EMULATED = "emulated";
        private const string STORAGE = "storage";
        private const string FAT = "fat";

        public static IFileSystemHelper This { get; private set; }

        static FileHelper()
        {
            FileHelper.This = new FileHelper();
        }

        /// <summary>
        /// Returns the chosen mount point, or null when reading failed or no line scored at least
        /// 1; an empty parse result is mapped to null here.
        /// </summary>
        public string GetSDCardPath()
        {
            string sd_path = null;

            try
            {
                string procMounts = ReadProcMounts();

                Log.Debug(TAG, "ProcMounts={0}", procMounts);

                sd_path = ParseProcMounts(procMounts);

                if (string.IsNullOrEmpty(sd_path))
                {
                    sd_path = null;
                }

                Log.Debug(TAG, "GetSDCardPath()={0}", sd_path ?? "");
            }
            catch (System.Exception e)
            {
                Log.Error(TAG, "GetSDCardPath()", "Could not enumerate drives to detect external SD Card. Stack={0}", e.Message);
            }

            return sd_path;
        }

        /// <summary>
        /// A read error is logged and returned as an empty string, which ParseProcMounts treats as
        /// having no candidates.
        /// </summary>
        private static string ReadProcMounts()
        {
            try
            {
                return File.ReadAllText("/proc/mounts");
            }
            catch (System.Exception e)
            {
                Log.Error(TAG, "ReadProcMounts: {0}; Stack={1};", e.Message, e.StackTrace);
            }
            return string.Empty;
        }

        private static string ParseProcMounts(string procMounts)
        {
            string sdpath = string.Empty;

            if ( ! string.IsNullOrWhiteSpace(procMounts))
            {
                var lines = procMounts.Split('\n', '\r').ToList();

                lines.RemoveAll(s => s.IndexOf(STORAGE, System.StringComparison.OrdinalIgnoreCase) < 0);

                // Lines are sorted in descending string order before filtering. When several lines
                // score 1 or more, the one that sorts last as text wins, not the one with the
                // highest score.
                var candidate = lines.OrderByDescending(s => s)
                                     .Where(s => RateCandidate(s) >= 1)
                                     .FirstOrDefault();

                if ( ! string.IsNullOrWhiteSpace(candidate))
                {
                    sdpath = GetPathFromProcMount(candidate);

                    if (string.IsNullOrWhiteSpace(sdpath))
                    {
                        sdpath = string.Empty;
                    }
                }
            }

            return sdpath;
        }

        private static string GetPathFromProcMount(string procMount)
        {
            // In a mount line the device comes first and the mount point second, separated by
            // spaces, so index 1 is the mount point.
            return procMount.Split(' ')[1];
        }

        /// <summary>
        /// Scores a line by substring matches: +1 each for ext, sd and card, -2 for emulated, +2
        /// for sdcard1, +2 for fat, and +3 when Android reports the mount point as removable. For
        /// example, a removable line containing /storage/sdcard1 and vfat scores 1 + 1 + 2 + 2 + 3
        /// = 9.
        /// </summary>
        private static int RateCandidate(string procMount)
        {
            int n = 0;

            if (procMount.IndexOf(EXT, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n++;
            }

            if (procMount.IndexOf(SD, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n++;
            }

            if (procMount.IndexOf(CARD, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n++;
            }

            if (procMount.IndexOf(EMULATED, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n -= 2;
            }

            if (procMount.IndexOf("sdcard1", System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n += 2;
            }

            if (procMount.IndexOf(FAT, System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                n += 2;
            }

            // The removability bonus is checked only on API 21 and later. A path rejected with
            // IllegalArgumentException simply gets no bonus.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
            {
                try
                {
                    var xp = Android.OS.Environment.InvokeIsExternalStorageRemovable(new Java.IO.File(FileHelper.GetPathFromProcMount(procMount)));

                    if (xp)
                    {
                        n += 3;
                    }
                }
                catch (Java.Lang.IllegalArgumentException)
                {
                }
            }

            return n;
        }

        /// <summary>
        /// Copies the files first, then recurses into subfolders, creating destPath when needed. It
        /// returns false if the source is missing, if any subfolder copy fails (the remaining
        /// subfolders are skipped), or on a logged exception. With replace set to false, an
        /// existing target file makes File.Copy throw, so the call returns false.
        /// </summary>
        public bool CopyFolder(string sourcePath, string destPath, bool replace = true)
        {
            if ( ! Directory.Exists(sourcePath))
            {
                return false;
            }

            bool ret = true;

            try
            {
                if ( ! Directory.Exists(destPath))
                {
                    Directory.CreateDirectory(destPath);
                }

                foreach (var source in Directory.GetFiles(sourcePath))
                {
                    FileInfo file = new FileInfo(source);
                    File.Copy(source, Path.Combine(destPath, file.Name), replace);
                }

                foreach (var source in Directory.GetDirectories(sourcePath))
                {
                    DirectoryInfo info = new DirectoryInfo(source);

                    ret = this.CopyFolder(source, Path.Combine(destPath, info.Name), replace);

                    if ( ! ret)
                    {
                        break;
                    }
                }
            }
            catch(System.Exception e)
            {
                Log.Error(TAG, "CopyFolder() source={0}; dest={1}; msg={2}; err={3};", sourcePath, destPath, "Could not copy folder", e.Message);

                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Leading slashes and spaces are trimmed only when the part starts with '/' and isRoot is
        /// false. Trailing ones are trimmed only when the part ends with '/'. For example, "/a/b /"
        /// becomes "a/b", while "/a/b/ " becomes "a/b/ " because it ends with a space.
        /// </summary>
        public string CheckPathPartForCombine(string part, bool isRoot = false)
        {
            string s = part;
            char[] ch = new char[] { '/', ' ' };

            if ( ! isRoot)
            {
                if (s.StartsWith("/"))
                {
                    s = s.TrimStart(ch);
                }
            }

            if (s.EndsWith("/"))
            {
                s = s.TrimEnd(ch);
            }

            return s;
        }
    }
}
