// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device has the app installed and the other packages named in <data>/system/packages.txt.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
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
			if (packageName != ActivityThread.PackageName && IsInstalled (packageName))
				return new PackageInfo { PackageName = packageName, ApplicationInfo = new ApplicationInfo { Name = packageName, PackageName = packageName } };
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

		/// <summary>Reads the package an .apk file holds: the zip's AndroidManifest.xml, plain XML as the app's own here; null for a file that is no such archive.</summary>
		public virtual PackageInfo GetPackageArchiveInfo (string archiveFilePath, PackageInfoFlags flags)
		{
			try {
				using (var zip = new ZipArchive (File.OpenRead (archiveFilePath)))
				using (var manifest = zip.GetEntry ("AndroidManifest.xml").Open ()) {
					var root = XDocument.Load (manifest).Root;
					return new PackageInfo {
						PackageName = (string) root.Attribute ("package"),
						VersionName = (string) root.Attribute (ActivityThread.AndroidNs + "versionName"),
						VersionCode = (int?) root.Attribute (ActivityThread.AndroidNs + "versionCode") ?? 0,
					};
				}
			} catch (System.Exception) {
				return null;
			}
		}

		/// <summary>The activities whose manifest entries take the intent: the app's, and another package's activity, which takes the launcher's and VIEW intents.</summary>
		public virtual IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			var list = new List<ResolveInfo> ();
			foreach (var t in ActivityThread.AppTypes.Where (t => (intent.Package ?? ActivityThread.PackageName) == ActivityThread.PackageName && typeof (Activity).IsAssignableFrom (t) && t.IsDefined (typeof (ActivityAttribute), false))) {
				var name = ActivityThread.GetJavaName (t);
				bool match = intent.Component != null
					? intent.Component.ClassName == name && intent.Component.PackageName == ActivityThread.PackageName
					: Filters (t).Any (f => f.Actions != null && f.Actions.Contains (intent.Action)
						&& (intent.Categories == null || intent.Categories.All (c => f.Categories != null && f.Categories.Contains (c))));
				if (match)
					list.Add (Resolve (ActivityThread.PackageName, name));
			}
			foreach (var other in OtherPackages ().Where (o => o.ClassName != null && (intent.Package ?? o.PackageName) == o.PackageName))
				if (intent.Component != null ? intent.Component.FlattenToString () == other.FlattenToString () : intent.Action == Intent.ActionMain || intent.Action == Intent.ActionView)
					list.Add (Resolve (other.PackageName, other.ClassName));
			return list;
		}

		static ResolveInfo Resolve (string packageName, string name) => new ResolveInfo {
			ActivityInfo = new ActivityInfo { Name = name, PackageName = packageName, ApplicationInfo = new ApplicationInfo { Name = packageName, PackageName = packageName } },
		};

		/// <summary>The other packages, one a line in system/packages.txt of the data folder: PACKAGE, or PACKAGE/ACTIVITY for one with an activity.</summary>
		static IEnumerable<ComponentName> OtherPackages ()
		{
			var file = Path.Combine (ActivityThread.DataDirectory, "system", "packages.txt");
			return (File.Exists (file) ? File.ReadAllLines (file) : new string [0]).Where (l => l.Trim ().Length > 0)
				.Select (l => l.Trim ().Split (new [] { '/' }, 2)).Select (p => new ComponentName (p [0], p.Length > 1 ? p [1] : null));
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
			return new [] { ActivityThread.PackageName }.Concat (OtherPackages ().Select (o => o.PackageName))
				.Select (p => new ApplicationInfo { Name = p, PackageName = p }).ToList ();
		}
	}
}
