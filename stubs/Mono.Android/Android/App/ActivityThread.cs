// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The app's process: the app assembly and its manifest, the Application, the activity stack, the
// services and the registered receivers. Lifecycle steps run as messages on the main looper, in
// Android's order; the host (or a test) drives that looper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public static class ActivityThread
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		static string dataDirectory;
		static Handler main;
		static readonly List<Activity> activities = new List<Activity> ();
		static readonly Dictionary<Type, ServiceRecord> services = new Dictionary<Type, ServiceRecord> ();
		static readonly List<ReceiverRecord> receivers = new List<ReceiverRecord> ();
		static readonly HashSet<string> declaredPermissions = new HashSet<string> ();
		static readonly HashSet<string> grantedPermissions = new HashSet<string> ();
		static int startId;

		class ServiceRecord
		{
			public Service Service;
			public bool Started;
			public IBinder Binder;
			public bool Bound;
			public Intent BindIntent;
			public readonly List<IServiceConnection> Connections = new List<IServiceConnection> ();
		}

		class ReceiverRecord
		{
			public Context Context;
			public BroadcastReceiver Receiver;
			public IntentFilter Filter;
		}

		/// <summary>The app's assembly, which holds its Resource class and its embedded resources.</summary>
		public static Assembly AppAssembly { get; private set; }

		public static Application Application { get; private set; }

		static Type [] appTypes;

		/// <summary>The types of the app assembly (those that load).</summary>
		internal static Type [] AppTypes {
			get {
				if (appTypes == null && AppAssembly != null) {
					try {
						appTypes = AppAssembly.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						appTypes = e.Types.Where (t => t != null).ToArray ();
					}
				}
				return appTypes ?? Type.EmptyTypes;
			}
		}

		public static string PackageName { get; private set; } = "app";

		public static string VersionName { get; private set; } = "1.0";

		public static int VersionCode { get; private set; } = 1;

		/// <summary>The host's data folder: the app's private files under data/, external storage under sdcard/.</summary>
		public static string DataDirectory {
			get => dataDirectory ?? (dataDirectory = Path.Combine (Directory.GetCurrentDirectory (), "droid-data"));
			set => dataDirectory = value;
		}

		public static string AppDataDirectory => EnsureDirectory (Path.Combine (DataDirectory, "data", PackageName));

		public static string ExternalStorageDirectory => EnsureDirectory (Path.Combine (DataDirectory, "sdcard"));

		public static IList<string> DeclaredPermissions => declaredPermissions.ToList ();

		/// <summary>Written when something happens that a user would see but that no view shows (a toast, an intent no app takes).</summary>
		public static Action<string> Notice = text => Console.WriteLine ("[" + text + "]");

		internal static string EnsureDirectory (string path)
		{
			Directory.CreateDirectory (path);
			return path;
		}

		static Handler Main => main ?? (main = new Handler (Looper.MainLooper));

		internal static void Post (Action action) => Main.Post (action);

		/// <summary>The assemblies a class named in a layout or manifest may come from: those loaded, and the app's references.</summary>
		internal static IEnumerable<Assembly> CodeAssemblies ()
		{
			var seen = new HashSet<string> ();
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies ())
				if (seen.Add (asm.FullName))
					yield return asm;
			if (AppAssembly == null)
				yield break;
			foreach (var name in AppAssembly.GetReferencedAssemblies ()) {
				if (seen.Contains (name.FullName))
					continue;
				Assembly asm;
				try {
					asm = Assembly.Load (name);
				} catch (Exception) {
					continue;
				}
				if (seen.Add (asm.FullName))
					yield return asm;
			}
		}

		/// <summary>Loads the app: its assembly, manifest (package name, permissions) and resources.</summary>
		public static void Load (Assembly app)
		{
			AppAssembly = app;
			appTypes = null;
			resourceNames = null;
			PackageName = app.GetName ().Name.ToLowerInvariant ();
			using (var manifest = OpenAppResource ("AndroidManifest.xml")) {
				if (manifest != null) {
					var root = XDocument.Load (manifest).Root;
					PackageName = (string) root.Attribute ("package") ?? PackageName;
					VersionName = (string) root.Attribute (AndroidNs + "versionName") ?? VersionName;
					VersionCode = (int?) root.Attribute (AndroidNs + "versionCode") ?? VersionCode;
					foreach (var p in root.Elements ("uses-permission"))
						declaredPermissions.Add ((string) p.Attribute (AndroidNs + "name"));
				}
			}
			Resources.System.Load (app);
			PublishDeviceState ();
			if (File.Exists (PermissionsFile))
				foreach (var p in File.ReadAllLines (PermissionsFile))
					if (p.Length > 0)
						grantedPermissions.Add (p);
		}

		/// <summary>
		/// Opens a file of the app's Resources folder ("layout/main.xml") or its manifest, embedded in
		/// the app assembly under its path ("Resources/layout/main.xml") or the compiler's dotted name.
		/// </summary>
		public static Stream OpenAppResource (string path)
		{
			if (AppAssembly == null)
				return null;
			var name = AppResourceNames ().FirstOrDefault (n => string.Equals (n.Key, path, StringComparison.OrdinalIgnoreCase)).Value;
			return name == null ? null : AppAssembly.GetManifestResourceStream (name);
		}

		static Dictionary<string, string> resourceNames;

		/// <summary>Embedded names keyed by their path under Resources ("values/strings.xml"), and the manifest by "AndroidManifest.xml".</summary>
		internal static Dictionary<string, string> AppResourceNames ()
		{
			if (resourceNames != null)
				return resourceNames;
			var map = new Dictionary<string, string> (StringComparer.OrdinalIgnoreCase);
			foreach (var name in AppAssembly.GetManifestResourceNames ()) {
				var n = name.Replace ('\\', '/');
				if (n.EndsWith ("AndroidManifest.xml", StringComparison.OrdinalIgnoreCase)) {
					map ["AndroidManifest.xml"] = name;
					continue;
				}
				int i = n.IndexOf ("Resources/", StringComparison.OrdinalIgnoreCase);
				if (i >= 0) {
					map [n.Substring (i + 10)] = name;
					continue;
				}
				i = n.IndexOf ("Resources.", StringComparison.OrdinalIgnoreCase);
				if (i >= 0) {
					var rest = n.Substring (i + 10);
					int dot = rest.IndexOf ('.');
					if (dot > 0)
						map [rest.Substring (0, dot) + "/" + rest.Substring (dot + 1)] = name;
				}
			}
			return resourceNames = map;
		}

		/// <summary>The Java class name Android knows a type by: its Name attribute, else its lower-cased namespace and name.</summary>
		public static string GetJavaName (Type type)
		{
			foreach (var attr in type.GetCustomAttributes (false)) {
				var ns = attr.GetType ().Namespace;
				if (ns != "Android.App" && ns != "Android.Content" && ns != "Android.Runtime")
					continue;
				var name = attr.GetType ().GetProperty ("Name")?.GetValue (attr) as string;
				if (!string.IsNullOrEmpty (name))
					return name.Replace ('/', '.');
			}
			// Without a Name, Xamarin.Android by default gives the Java package a hash-based name
			// with a crc64 prefix, so the lower-cased namespace used here can differ from the
			// class name in a built app.
			return (type.Namespace ?? "").ToLowerInvariant () + "." + type.Name;
		}

		static Type FindAppType (ComponentName component, Type baseType)
		{
			if (component == null)
				return null;
			if (component.Type != null)
				return component.Type;
			return AppTypes.FirstOrDefault (t => baseType.IsAssignableFrom (t) && GetJavaName (t) == component.ClassName);
		}

		static object Create (Type type)
		{
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (ctor != null)
				return ctor.Invoke (null);
			ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return ctor.Invoke (new object [] { JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer });
		}

		#region Application

		/// <summary>
		/// Creates the app's [Application] class (or a plain Application) and calls OnCreate. As on
		/// Android the application context exists before its constructor runs.
		/// </summary>
		public static Application CreateApplication ()
		{
			var type = AppTypes.FirstOrDefault (t => typeof (Application).IsAssignableFrom (t) && t.IsDefined (typeof (ApplicationAttribute), false))
				?? typeof (Application);
			var app = (Application) FormatterServices.GetUninitializedObject (type);
			Application = app;
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (ctor != null)
				ctor.Invoke (app, new object [] { JNIEnv.NewHandle (), JniHandleOwnership.DoNotTransfer });
			else
				type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke (app, null);
			app.OnCreate ();
			return app;
		}

		/// <summary>Starts the activity marked [Activity(MainLauncher = true)], as the launcher does.</summary>
		public static void StartMainActivity ()
		{
			var type = AppTypes.First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			var intent = new Intent (Application, type).SetAction (Intent.ActionMain).AddCategory (Intent.CategoryLauncher);
			intent.AddFlags (ActivityFlags.NewTask);
			Application.StartActivity (intent);
		}

		#endregion

		#region Activities

		/// <summary>The activity stack, bottom first.</summary>
		public static IList<Activity> Activities => activities.ToList ();

		public static Activity TopActivity => activities.LastOrDefault (a => !a.IsFinishing) ?? activities.LastOrDefault ();

		internal static void StartActivity (Context from, Intent intent, int requestCode, Activity caller)
		{
			var type = FindAppType (intent.Component, typeof (Activity));
			// Android's startActivity throws ActivityNotFoundException when nothing resolves the
			// intent. This stub only writes a notice, and for a request with a code it posts a
			// Canceled result to the caller.
			if (type == null) {
				if (Android.Provider.Settings.ShowScreen (intent))
					Notice ("settings: " + intent.Action + ", allowed");
				else
					Notice ("no activity here for " + intent);
				if (caller != null && requestCode >= 0)
					Post (() => caller.DispatchActivityResult (requestCode, Result.Canceled, null));
				return;
			}
			intent = new Intent (intent);
			Post (() => Launch (type, intent, requestCode, caller));
		}

		static void Launch (Type type, Intent intent, int requestCode, Activity caller)
		{
			var flags = intent.Flags;
			var mode = type.GetCustomAttribute<ActivityAttribute> ()?.LaunchMode ?? LaunchMode.Multiple;
			var top = TopActivity;

			if ((flags & ActivityFlags.ClearTask) != 0 && (flags & ActivityFlags.NewTask) != 0) {
				foreach (var a in activities.ToList ())
					a.Finish ();
			} else {
				var existing = activities.LastOrDefault (a => a.GetType () == type && !a.IsFinishing);
				// SingleInstance is treated like SingleTask: the existing instance in the one
				// stack is reused and the activities above it finish. Android would give a
				// singleInstance activity a task of its own.
				bool reuse = existing != null && (mode == LaunchMode.SingleTask || mode == LaunchMode.SingleInstance || (flags & ActivityFlags.ClearTop) != 0
					|| ((mode == LaunchMode.SingleTop || (flags & ActivityFlags.SingleTop) != 0) && existing == top));
				if (reuse) {
					foreach (var a in activities.Skip (activities.IndexOf (existing) + 1).ToList ())
						a.Finish ();
					Post (() => {
						if (existing.State == ActivityState.Resumed)
							existing.PerformPause ();
						existing.DispatchNewIntent (intent);
						BringUp (existing);
					});
					return;
				}
			}

			if (top != null && top.State == ActivityState.Resumed)
				top.PerformPause ();
			var activity = (Activity) Create (type);
			activities.Add (activity);
			activity.Attach (Application, intent, caller, requestCode);
			activity.PerformCreate (null);
			if (activity.IsFinishing)
				return;
			activity.PerformStart ();
			activity.PerformResume ();
			// Only a theme name starting with @style/Theme.Dialog keeps the activity below paused
			// here. Android decides this from the theme's translucency, not from its name.
			if (IsDialogThemed (type))
				return;
			foreach (var a in activities.Where (a => a != activity && a.State == ActivityState.Paused))
				a.PerformStop ();
		}

		/// <summary>A dialog-themed activity floats over the one below it, which stays visible and paused.</summary>
		static bool IsDialogThemed (Type type) => type.GetCustomAttribute<ActivityAttribute> ()?.Theme?.StartsWith ("@style/Theme.Dialog", StringComparison.Ordinal) == true;

		/// <summary>Brings the activity (back) to the resumed state, after the one above it left.</summary>
		static void BringUp (Activity activity)
		{
			if (activity.State == ActivityState.Stopped) {
				activity.PerformRestart ();
				activity.PerformStart ();
			}
			if (activity.State != ActivityState.Resumed && activity.State != ActivityState.Destroyed)
				activity.PerformResume ();
		}

		internal static void FinishActivity (Activity activity)
		{
			Post (() => {
				if (activity.State == ActivityState.Destroyed)
					return;
				bool wasTop = TopActivity == activity || activity == activities.LastOrDefault ();
				if (activity.State == ActivityState.Resumed)
					activity.PerformPause ();
				activities.Remove (activity);
				var below = TopActivity;
				if (activity.Caller != null && activity.RequestCode >= 0)
					activity.Caller.DispatchActivityResult (activity.RequestCode, activity.ResultCode, activity.ResultData);
				if (wasTop && below != null && !below.IsFinishing)
					BringUp (below);
				if (activity.State == ActivityState.Started || activity.State == ActivityState.Paused)
					activity.PerformStop ();
				activity.PerformDestroy ();
			});
		}

		internal static void RecreateActivity (Activity activity)
		{
			Post (() => {
				if (activity.State == ActivityState.Destroyed)
					return;
				var state = new Bundle ();
				bool resumed = activity.State == ActivityState.Resumed;
				if (resumed)
					activity.PerformPause ();
				// State is saved before stopping, as on Android before API 28. From API 28,
				// Android calls onSaveInstanceState after onStop.
				activity.PerformSaveInstanceState (state);
				if (activity.State != ActivityState.Stopped)
					activity.PerformStop ();
				activity.PerformDestroy ();
				var fresh = (Activity) Create (activity.GetType ());
				activities [activities.IndexOf (activity)] = fresh;
				fresh.Attach (Application, activity.Intent, activity.Caller, activity.RequestCode);
				fresh.PerformCreate (state);
				if (fresh.IsFinishing)
					return;
				fresh.PerformStart ();
				fresh.PerformRestoreInstanceState (state);
				if (resumed)
					fresh.PerformResume ();
			});
		}

		#endregion

		#region Input

		/// <summary>The activity or dialog window on top of the screen (under the views the app added itself), or null when none is shown.</summary>
		public static Android.Views.Window TopWindow => Android.Views.WindowManagerImpl.Instance.Roots.Select (Android.Views.WindowManagerImpl.WindowOf).LastOrDefault (w => w != null);

		/// <summary>The activity or dialog a window is for.</summary>
		public static Java.Lang.Object GetWindowHost (Android.Views.Window window) => window?.Callback;

		/// <summary>A touch on the screen: the activity whose window is on top hears of it.</summary>
		public static void Touch ()
		{
			(TopWindow?.Callback as Activity)?.OnUserInteraction ();
		}

		/// <summary>The back key, pressed and let go: the top dialog or else the top activity gets it.</summary>
		public static void PressBack ()
		{
			var host = TopWindow?.Callback;
			if (host is Dialog dialog) {
				dialog.OnBackPressed ();
				return;
			}
			var activity = (host as Activity) ?? TopActivity;
			if (activity == null)
				return;
			activity.OnUserInteraction ();
			// On Android the key-up event is dispatched whatever OnKeyDown returns. Here it is
			// skipped when OnKeyDown returns false, and no focused view sees either event.
			if (!activity.OnKeyDown (Android.Views.Keycode.Back, new Android.Views.KeyEvent (Android.Views.KeyEventActions.Down, Android.Views.Keycode.Back)))
				return;
			activity.OnKeyUp (Android.Views.Keycode.Back, new Android.Views.KeyEvent (Android.Views.KeyEventActions.Up, Android.Views.Keycode.Back));
		}

		/// <summary>The menu key: the top activity's options menu, or null when it shows none.</summary>
		public static Android.Views.MenuBuilder OpenOptionsMenu () => TopActivity?.CreateOptionsMenu ();

		public static bool SelectOptionsMenuItem (Android.Views.IMenuItem item) => TopActivity?.PerformOptionsItemSelected (item) ?? false;

		#endregion

		#region Permissions

		/// <summary>
		/// A declared normal permission, which Android grants at install, is denied here until
		/// AllowDeclared or RequestPermissions adds it.
		/// </summary>
		public static Permission CheckPermission (string permission)
		{
			lock (grantedPermissions)
				return permission != null && grantedPermissions.Contains (permission) ? Permission.Granted : Permission.Denied;
		}

		/// <summary>What the user allowed, kept by the system across starts.</summary>
		static string PermissionsFile => Path.Combine (DataDirectory, "system", "permissions", PackageName + ".txt");

		/// <summary>A user allowing, on a settings screen, a permission the manifest declares.</summary>
		internal static void AllowDeclared (string permission)
		{
			lock (grantedPermissions) {
				if (!declaredPermissions.Contains (permission) || !grantedPermissions.Add (permission))
					return;
				EnsureDirectory (Path.GetDirectoryName (PermissionsFile));
				File.WriteAllLines (PermissionsFile, grantedPermissions.OrderBy (p => p));
			}
		}

		/// <summary>Answers a request as a user tapping Allow for each permission the manifest declares, through the activity's result callback.</summary>
		internal static void RequestPermissions (Activity activity, string [] permissions, int requestCode)
		{
			// No prompt is shown and the request can't be refused: a declared permission is
			// granted at once. One not in the manifest is denied, as Android also denies it.
			Post (() => {
				var results = new Permission [permissions.Length];
				lock (grantedPermissions) {
					for (int i = 0; i < permissions.Length; i++) {
						if (declaredPermissions.Contains (permissions [i]))
							grantedPermissions.Add (permissions [i]);
						results [i] = grantedPermissions.Contains (permissions [i]) ? Permission.Granted : Permission.Denied;
					}
					EnsureDirectory (Path.GetDirectoryName (PermissionsFile));
					File.WriteAllLines (PermissionsFile, grantedPermissions.OrderBy (p => p));
				}
				activity.OnRequestPermissionsResult (requestCode, permissions, results);
			});
		}

		#endregion

		#region Services

		static ComponentName Component (Type type) => new ComponentName (type);

		static ServiceRecord GetService (Type type, bool create)
		{
			if (services.TryGetValue (type, out var rec) || !create)
				return rec;
			rec = new ServiceRecord { Service = (Service) Create (type) };
			services [type] = rec;
			rec.Service.Attach (Application);
			rec.Service.OnCreate ();
			return rec;
		}

		internal static ComponentName StartService (Intent intent)
		{
			var type = FindAppType (intent.Component, typeof (Service));
			if (type == null)
				return null;
			intent = new Intent (intent);
			Post (() => {
				var rec = GetService (type, true);
				rec.Started = true;
				rec.Service.OnStartCommand (intent, 0, ++startId);
			});
			return Component (type);
		}

		internal static bool StopService (Intent intent)
		{
			var type = FindAppType (intent.Component, typeof (Service));
			if (type == null)
				return false;
			Post (() => StopService (type));
			return true;
		}

		internal static void StopService (Type type)
		{
			var rec = GetService (type, false);
			if (rec == null)
				return;
			rec.Started = false;
			if (rec.Connections.Count == 0)
				DestroyService (type, rec);
		}

		static void DestroyService (Type type, ServiceRecord rec)
		{
			services.Remove (type);
			rec.Service.OnDestroy ();
		}

		internal static bool BindService (Intent intent, IServiceConnection conn, Bind flags)
		{
			var type = FindAppType (intent.Component, typeof (Service));
			if (type == null)
				return false;
			intent = new Intent (intent);
			Post (() => {
				var rec = GetService (type, (flags & Bind.AutoCreate) != 0);
				if (rec == null)
					return;
				if (!rec.Bound) {
					rec.Bound = true;
					rec.BindIntent = intent;
					rec.Binder = rec.Service.OnBind (intent);
				}
				if (!rec.Connections.Contains (conn))
					rec.Connections.Add (conn);
				if (rec.Binder != null)
					conn.OnServiceConnected (Component (type), rec.Binder);
			});
			return true;
		}

		internal static void UnbindService (IServiceConnection conn)
		{
			Post (() => {
				foreach (var kv in services.ToList ()) {
					var rec = kv.Value;
					if (!rec.Connections.Remove (conn) || rec.Connections.Count > 0)
						continue;
					rec.Bound = false;
					rec.Service.OnUnbind (rec.BindIntent);
					if (!rec.Started)
						DestroyService (kv.Key, rec);
				}
			});
		}

		#endregion

		#region Broadcasts

		static readonly Dictionary<string, Intent> sticky = new Dictionary<string, Intent> ();

		/// <summary>A broadcast that stays: a receiver registered later gets it at once. The system's battery (full, on external power) and its connectivity are such broadcasts.</summary>
		public static void SendStickyBroadcast (Intent intent)
		{
			lock (sticky)
				sticky [intent.Action] = new Intent (intent);
			SendBroadcast (intent);
		}

		static void PublishDeviceState ()
		{
			var battery = new Intent (Intent.ActionBatteryChanged)
				.PutExtra ("present", true).PutExtra ("level", 100).PutExtra ("scale", 100)
				.PutExtra ("plugged", 1).PutExtra ("status", 5).PutExtra ("health", 2);
			lock (sticky) {
				sticky [battery.Action] = battery;
				sticky [Android.Net.ConnectivityManager.ConnectivityAction] = new Intent (Android.Net.ConnectivityManager.ConnectivityAction);
			}
		}

		internal static Intent RegisterReceiver (Context context, BroadcastReceiver receiver, IntentFilter filter)
		{
			Intent current;
			lock (sticky)
				current = sticky.Values.LastOrDefault (i => filter.Matches (i));
			if (receiver == null)
				return current == null ? null : new Intent (current);
			lock (receivers)
				receivers.Add (new ReceiverRecord { Context = context, Receiver = receiver, Filter = filter });
			if (current != null)
				Post (() => {
					receiver.IsInitialStickyBroadcast = true;
					try {
						receiver.OnReceive (context, new Intent (current));
					} finally {
						receiver.IsInitialStickyBroadcast = false;
					}
				});
			return current == null ? null : new Intent (current);
		}

		internal static void UnregisterReceiver (BroadcastReceiver receiver)
		{
			lock (receivers)
				receivers.RemoveAll (r => r.Receiver == receiver);
		}

		internal static void SendBroadcast (Intent intent)
		{
			intent = new Intent (intent);
			List<ReceiverRecord> targets;
			lock (receivers)
				targets = receivers.Where (r => r.Filter.Matches (intent)).OrderByDescending (r => r.Filter.Priority).ToList ();
			foreach (var r in targets)
				Post (() => r.Receiver.OnReceive (r.Context, intent));
			// Receivers the manifest declares: a new instance for each broadcast.
			foreach (var type in AppTypes.Where (t => typeof (BroadcastReceiver).IsAssignableFrom (t) && t.GetCustomAttribute<BroadcastReceiverAttribute> ()?.Enabled == true)) {
				// A manifest receiver counts here only when its attribute sets Enabled = true.
				// Android treats an unset android:enabled as enabled.
				var filters = type.GetCustomAttributes<IntentFilterAttribute> ();
				// Only the action and data scheme are matched, not categories or MIME types. The
				// API 26 limit on implicit broadcasts to manifest receivers is not applied.
				if (!filters.Any (f => f.Actions != null && f.Actions.Contains (intent.Action) && (f.DataScheme == null ? intent.Data == null : intent.Data?.Scheme == f.DataScheme)))
					continue;
				Post (() => ((BroadcastReceiver) Create (type)).OnReceive (Application, intent));
			}
		}

		#endregion
	}
}
