// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device has only the app installed.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		internal static PackageManager Instance { get; } = new PackageManager ();

		public class NameNotFoundException : Android.Util.AndroidException
		{
			public NameNotFoundException ()
			{
			}

			public NameNotFoundException (string name) : base (name)
			{
			}
		}

		public virtual PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != ActivityThread.PackageName)
				throw new NameNotFoundException (packageName);
			var info = new PackageInfo {
				PackageName = packageName,
				VersionName = ActivityThread.VersionName,
				VersionCode = ActivityThread.VersionCode,
				ApplicationInfo = new ApplicationInfo { Name = packageName, PackageName = packageName },
			};
			if ((flags & PackageInfoFlags.Activities) != 0)
				info.Activities = ActivityThread.AppTypes
					.Where (t => typeof (Activity).IsAssignableFrom (t) && t.IsDefined (typeof (ActivityAttribute), false))
					.Select (t => new ActivityInfo { Name = ActivityThread.GetJavaName (t), PackageName = packageName })
					.ToList ();
			return info;
		}

		public virtual IList<ApplicationInfo> GetInstalledApplications (PackageInfoFlags flags)
		{
			return new List<ApplicationInfo> { new ApplicationInfo { Name = ActivityThread.PackageName, PackageName = ActivityThread.PackageName } };
		}
	}
}
