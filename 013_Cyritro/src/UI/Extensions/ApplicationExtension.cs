/*
 * Extension methods on Application for sending broadcasts and querying the package manager.
 * SendBroadcast builds an intent for an action and sends it. GetPackageActivities returns the
 * activity class names of one package, or null if the package is not installed.
 * FindInstalledPackages scans the installed applications and returns flags that line up by index
 * with the requested names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Evteza.Diagnostics;

namespace Cyritro.UI.Extensions
{
    public static class ApplicationExtension
    {
        public static void SendBroadcast(this Application application, string action, Action<Intent> addArgs=null)
        {
            var i = new Intent(action);
            // The caller's callback runs before sending, so any extras it adds go out with the
            // intent.
            addArgs?.Invoke(i);
            application.SendBroadcast(i);
        }

        public static IList<string> GetPackageActivities(this Application app, string packageName)
        {
            try
            {
                // Activities may be null for a package with none, which yields an empty list.
                return app.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities).Activities?
                    .Select(a => a.Name)
                    .ToList() ?? new List<string>();
            }
            catch (PackageManager.NameNotFoundException ex)
            {
                Logger.Error("GetPackageActivities", ex);
            }

            // Reached only after NameNotFound, so null means an unknown package and an empty list
            // means a package with no activities.
            return null;
        }

        public static bool[] FindInstalledPackages(this Application app, string[] packageNames, bool detection=false)
        {
            var pns = packageNames.ToList();
            var foundPackages = new bool[packageNames.Length];
            foreach (var p in app.PackageManager.GetInstalledApplications(PackageInfoFlags.MetaData))
            {
                // In detection mode the code only logs names containing the substring and never
                // sets a flag, so the result stays all false.
                if (detection)
                {
                    if (p.PackageName.IndexOf("dorleren") >= 0)
                        Logger.Debug("AppExt", "package-name: ", p.PackageName);
                }
                else
                {
                    if (packageNames.Where(n => p.PackageName.Equals(n)).Count() == 0) continue;

                    // IndexOf finds the first match, so for ["a","b","a"] with "a" installed the
                    // result is [true,false,false].
                    var idx = pns.IndexOf(p.PackageName);
                    foundPackages[idx] = true;
                    Logger.Debug("AppExt", "package-name: ", p.PackageName);
                }
            }
            return foundPackages;
        }
    }
}
