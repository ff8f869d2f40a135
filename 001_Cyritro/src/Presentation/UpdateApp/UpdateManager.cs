/*
 * Checks for, fetches and hands an application package update to Android. Each change of the
 * "login" state calls DoUpdateCheck, which runs a background task. That task first looks for a
 * newer package already in the Downloads folder. Failing that, it reads a version from a text file
 * on the server, and if that version is newer than the running assembly it downloads the package
 * to the same Downloads path. A found or downloaded package sets the shared "update.available"
 * state, and InstallUpdate later opens that file with the system installer.
 */
namespace Cyritro.Presentation.UpdateApp
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading.Tasks;

    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Net;
    using Android.OS;

    using Java.IO;
    using Java.Net;

    using Cyritro.RunTime;

    using Evteza;
    using Evteza.Diagnostics;

    class UpdateManager
    {
        const int BufferSize = 4096;
        const string TAG = "UpdateManager";
        readonly CyritroBaseEngine engine;

        BoolState logonState;
        BoolState updateAvailable;
        bool performingUpdateCheck;

        public BoolState UpdateAvailable => updateAvailable;

        public string FileName { get; private set; }

        /// <summary>
        /// Both states are looked up by name in the StateService and shared with other code;
        /// subscribing to login makes every login change trigger a check.
        /// </summary>
        public UpdateManager(CyritroBaseEngine engine, string fileName = "com.navmanwireless.viewiq")
        {
            this.engine = engine;
            FileName = fileName;
            updateAvailable = StateService.This.Find<BoolState>("update.available");
            logonState = StateService.This.Find<BoolState>("login");
            logonState.StateChanged += LogonStateChanged;
        }

        void LogonStateChanged(bool logonState)
        {
            DoUpdateCheck();
        }

        public void DoUpdateCheck()
        {
            // A check starts only when logged in or when an update is already flagged; logged out
            // with nothing flagged does nothing.
            if ((logonState.Value || updateAvailable.Value) && !performingUpdateCheck)
            {
                Task.Factory.StartNew(() =>
                    {
                        // The flag is set inside the task, not before StartNew, and is cleared
                        // after the try whether or not it threw.
                        performingUpdateCheck = true;
                        try
                        {
                            // A newer package already on the device wins, and the server is only
                            // asked when there is none.
                            if (CheckDeviceForUpdate())
                            {
                                updateAvailable.Value = true;
                            }
                            else if (CheckServerForUpdate())
                            {
                                if (DownloadServerUpdate())
                                    updateAvailable.Value = true;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error(TAG, e.Message);
                        }
                        performingUpdateCheck = false;
                    });
            }
        }

        bool CheckDeviceForUpdate()
        {
            var fullName = ApkUpgradeFile;
            var exists = System.IO.File.Exists(fullName);
            if (!exists) return false;

            var pm = ServiceContainer.GetService<Application>().PackageManager;
            // The package's version name is compared with the executing assembly's version. A file
            // that is not newer, or whose version cannot be parsed, is deleted.
            PackageInfo newApp = pm.GetPackageArchiveInfo(fullName, PackageInfoFlags.Activities);
            try
            {
                var newVer = new Version(newApp.VersionName);
                Version currentVer = Assembly.GetExecutingAssembly().GetName().Version;
                if (newVer > currentVer) return true;
            }
            catch (Exception) { }
            System.IO.File.Delete(fullName);
            return false;
        }

        HttpURLConnection GetHttpUrlConnection(string file)
        {
            var url = new URL(file);
            var client = (HttpURLConnection)url.OpenConnection();
            // Any status other than 200 disconnects and returns null, and callers treat null as no
            // update.
            if (200 != (int)client.ResponseCode)
            {
                client.Disconnect();
                return null;
            }
            return client;
        }

        string ServerPath
        {
            get
            {
                var serverPath = engine.HttpChannel.BaseUrl;
                // The last three characters of the base URL are dropped and "Content/" appended; a
                // base URL ending in "api" therefore ends in "Content/".
                serverPath = string.Format("{0}{1}", serverPath.Substring(0, serverPath.Length - 3), "Content/");
                return serverPath;
            }
        }

        string ApkUpgradeFile
        {
            get
            {
                var exDir = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath;
                exDir = System.IO.Path.Combine(exDir, Android.OS.Environment.DirectoryDownloads);
                // The download, device check and install all use this one path: the public
                // Downloads folder plus FileName plus ".apk".
                exDir = System.IO.Path.Combine(exDir, string.Format("{0}.apk", FileName));
                return exDir;
            }
        }

        string TxtServerFile
        {
            get
            {
                string serverPath = string.Format("{0}{1}.txt", ServerPath, FileName);
                return serverPath;
            }
        }

        string ApkServerFile
        {
            get
            {
                string serverFile = string.Format("{0}{1}.apk", ServerPath, FileName);
                return serverFile;
            }
        }

        bool CheckServerForUpdate()
        {
            HttpURLConnection client = GetHttpUrlConnection(TxtServerFile);
            if (client == null) return false;

            string newVersion = null;

            InputStreamReader sr = new InputStreamReader(client.InputStream);
            BufferedReader br = new BufferedReader(sr);

            try
            {
                string line;
                while ((line = br.ReadLine()) != null)
                {
                    // Only the first line mentioning versionname in any case is used. Its matching
                    // word is split on '=', quotes are turned into spaces and then trimmed, so
                    // versionName='2.1.0' gives "2.1.0".
                    if (line.ToLower().Contains("versionname"))
                    {
                        var words = line.Split(' ');
                        foreach (var word in words)
                        {
                            if (word.ToLower().Contains("versionname"))
                            {
                                newVersion = word.Split('=')[1].Replace('\'', ' ').Trim();
                                break;
                            }
                        }
                        // The loop stops after that first matching line even if none of its words
                        // matched.
                        break;
                    }
                }
            }
            finally
            {
                br.Close();
                sr.Close();
                client.Disconnect();
            }
            
            try
            {
                // When no version was found, newVersion is null, the Version constructor throws,
                // and the catch leads to false.
                var newVer = new Version(newVersion);
                Version currentVer = Assembly.GetExecutingAssembly().GetName().Version;
                if (newVer > currentVer)
                {
                    Logger.Info(TAG, string.Format("New update {0} available!", newVersion));
                    return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        bool DownloadServerUpdate()
        {
            var client = GetHttpUrlConnection(ApkServerFile);
            if (client == null) return false;

            Stream input = client.InputStream;
            OutputStream output = new FileOutputStream(ApkUpgradeFile);

            try
            {
                int count = 0;
                var data = new byte[BufferSize];
                // Copies in 4096-byte chunks until Read returns 0.
                while ((count = input.Read(data, 0, BufferSize)) != 0)
                {
                    output.Write(data, 0, count);
                }
            }
            finally
            {
                output.Close();
                input.Close();
                client.Disconnect();
            }
            Logger.Info(TAG, "New update downloaded successfully.");
            return true;
        }

        public void InstallUpdate(Activity activity)
        {
            // A view intent typed as an Android package archive hands the file to the system
            // package installer.
            Intent intent = new Intent(Intent.ActionView);
            var uri = Android.Net.Uri.FromFile(new Java.IO.File(ApkUpgradeFile));
            intent.SetDataAndType(uri, "application/vnd.android.package-archive");
            activity.StartActivity(intent);
        }

    }
}
