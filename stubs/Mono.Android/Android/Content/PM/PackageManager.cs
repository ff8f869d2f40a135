// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device has only the app installed.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

		public const string FeatureBluetoothLe = "android.hardware.bluetooth_le";

		/// <summary>The device's hardware: Bluetooth (LE too) is there, with nothing attached.</summary>
		public virtual bool HasSystemFeature (string name) => name == "android.hardware.bluetooth" || name == FeatureBluetoothLe;

		bool IsInstalled (string packageName) => GetInstalledApplications (0).Any (a => a.PackageName == packageName);

		/// <summary>The installer of a package: none for what was put on the device directly.</summary>
		public virtual string GetInstallerPackageName (string packageName)
		{
			if (!IsInstalled (packageName))
				throw new Java.Lang.IllegalArgumentException ("Unknown package: " + packageName);
			return null;
		}

		/// <summary>The intent that opens a package's launcher activity, or null.</summary>
		public virtual Intent GetLaunchIntentForPackage (string packageName)
		{
			var launcher = new Intent (Intent.ActionMain).AddCategory (Intent.CategoryLauncher).SetPackage (packageName);
			var info = ResolveActivity (launcher, 0);
			if (info == null)
				return null;
			return new Intent (launcher).SetClassName (info.ActivityInfo.PackageName, info.ActivityInfo.Name).AddFlags (ActivityFlags.NewTask);
		}

		/// <summary>Reads the package an .apk file holds; the stand-in reads no archives, so none is found.</summary>
		public virtual PackageInfo GetPackageArchiveInfo (string archiveFilePath, PackageInfoFlags flags) => null;

		/// <summary>The app's activities whose manifest entries take the intent (only the app is installed).</summary>
		public virtual IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			var list = new List<ResolveInfo> ();
			if (intent.Package != null && intent.Package != ActivityThread.PackageName)
				return list;
			foreach (var t in ActivityThread.AppTypes.Where (t => typeof (Activity).IsAssignableFrom (t) && t.IsDefined (typeof (ActivityAttribute), false))) {
				var name = ActivityThread.GetJavaName (t);
				bool match = intent.Component != null
					? intent.Component.ClassName == name && intent.Component.PackageName == ActivityThread.PackageName
					: Filters (t).Any (f => f.Actions != null && f.Actions.Contains (intent.Action)
						&& (intent.Categories == null || intent.Categories.All (c => f.Categories != null && f.Categories.Contains (c))));
				if (match)
					list.Add (new ResolveInfo {
						ActivityInfo = new ActivityInfo { Name = name, PackageName = ActivityThread.PackageName, ApplicationInfo = new ApplicationInfo { Name = ActivityThread.PackageName, PackageName = ActivityThread.PackageName } },
					});
			}
			return list;
		}

		/// <summary>An activity's intent filters; MainLauncher stands for MAIN in the LAUNCHER category.</summary>
		static IEnumerable<IntentFilterAttribute> Filters (System.Type activity)
		{
			var filters = activity.GetCustomAttributes<IntentFilterAttribute> ().ToList ();
			if (activity.GetCustomAttribute<ActivityAttribute> ().MainLauncher)
				filters.Add (new IntentFilterAttribute (new [] { Intent.ActionMain }) { Categories = new [] { Intent.CategoryLauncher } });
			return filters;
		}

		public virtual ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags) => QueryIntentActivities (intent, flags).FirstOrDefault ();

		public virtual IList<ApplicationInfo> GetInstalledApplications (PackageInfoFlags flags)
		{
			return new List<ApplicationInfo> { new ApplicationInfo { Name = ActivityThread.PackageName, PackageName = ActivityThread.PackageName } };
		}
	}
}
