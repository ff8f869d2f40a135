// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Extras are kept in a Bundle as plain values.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionDateChanged = "android.intent.action.DATE_CHANGED";
		public const string ActionDelete = "android.intent.action.DELETE";
		public const string ActionInstallPackage = "android.intent.action.INSTALL_PACKAGE";
		public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
		public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
		public const string ActionTimeSet = "android.intent.action.TIME_SET";
		public const string ActionTimeTick = "android.intent.action.TIME_TICK";
		public const string ActionTimezoneChanged = "android.intent.action.TIMEZONE_CHANGED";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string ActionMediaMounted = "android.intent.action.MEDIA_MOUNTED";
		public const string ActionMediaUnmounted = "android.intent.action.MEDIA_UNMOUNTED";
		public const string ActionMediaRemoved = "android.intent.action.MEDIA_REMOVED";
		public const string ActionMediaBadRemoval = "android.intent.action.MEDIA_BAD_REMOVAL";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryHome = "android.intent.category.HOME";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";

		Bundle extras;
		readonly List<string> categories = new List<string> ();

		public Intent ()
		{
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
		}

		public Intent (Intent o)
		{
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Package = o.Package;
			Component = o.Component;
			Flags = o.Flags;
			categories.AddRange (o.categories);
			if (o.extras != null)
				extras = new Bundle (o.extras);
		}

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString ();
		public string Type { get; set; }
		public string Package { get; set; }
		public ComponentName Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public ICollection<string> Categories => categories.Count == 0 ? null : categories;
		public Bundle Extras => extras == null ? null : new Bundle (extras);

		Bundle Values => extras ?? (extras = new Bundle ());

		public Intent SetAction (string action)
		{
			Action = action;
			return this;
		}

		/// <summary>
		/// Type is kept here, unlike Android, whose setData also sets the MIME type to null.
		/// </summary>
		public Intent SetData (Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		/// <summary>
		/// The URI is used as given here; Android's setDataAndNormalize lowercases the scheme first
		/// and, through setData, sets the type to null.
		/// </summary>
		public Intent SetDataAndNormalize (Android.Net.Uri data) => SetData (data);

		/// <summary>Sets the MIME type and clears the data, as Android does.</summary>
		public Intent SetType (string type)
		{
			Data = null;
			Type = type;
			return this;
		}

		public Intent SetDataAndType (Android.Net.Uri data, string type)
		{
			Data = data;
			Type = type;
			return this;
		}

		public Intent SetClassName (string packageName, string className)
		{
			Component = new ComponentName (packageName, className);
			return this;
		}

		/// <summary>The component that would handle the intent: its own, or an activity of the app that takes its action.</summary>
		public ComponentName ResolveActivity (Android.Content.PM.PackageManager pm) => pm.ResolveActivity (this, 0)?.ActivityInfo is Android.Content.PM.ActivityInfo a ? new ComponentName (a.PackageName, a.Name) : null;

		public static Intent MakeMainActivity (ComponentName mainActivity) => new Intent (ActionMain).SetComponent (mainActivity).AddCategory (CategoryLauncher);

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.Values.Put (ExtraIntent, target);
			if (title != null)
				chooser.Values.Put (ExtraTitle, title);
			return chooser;
		}

		public Intent SetPackage (string packageName)
		{
			Package = packageName;
			return this;
		}

		public Intent SetComponent (ComponentName component)
		{
			Component = component;
			return this;
		}

		public Intent SetClass (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent AddCategory (string category)
		{
			// A category added twice is kept twice here, unlike Android, which holds categories in
			// a set.
			categories.Add (category);
			return this;
		}

		public bool HasCategory (string category) => categories.Contains (category);

		public bool HasExtra (string name) => extras != null && extras.ContainsKey (name);

		public void RemoveExtra (string name) => extras?.Remove (name);

		public Intent PutExtras (Bundle b)
		{
			foreach (var key in b.KeySet ())
				Values.Put (key, b.GetRaw (key));
			return this;
		}

		public Intent PutExtra (string name, string value) { Values.Put (name, value); return this; }
		public Intent PutExtra (string name, int value) { Values.Put (name, value); return this; }
		public Intent PutExtra (string name, long value) { Values.Put (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Values.Put (name, value); return this; }
		public Intent PutExtra (string name, Bundle value) { Values.Put (name, value); return this; }

		T Get<T> (string name, T defaultValue) => extras != null && extras.GetRaw (name) is T t ? t : defaultValue;

		public string GetStringExtra (string name) => Get<string> (name, null);
		public int GetIntExtra (string name, int defaultValue) => Get (name, defaultValue);
		public long GetLongExtra (string name, long defaultValue) => Get (name, defaultValue);
		public bool GetBooleanExtra (string name, bool defaultValue) => Get (name, defaultValue);
		public Bundle GetBundleExtra (string name) => Get<Bundle> (name, null);
		public float GetFloatExtra (string name, float defaultValue) => Get (name, defaultValue);
		public short GetShortExtra (string name, short defaultValue) => Get (name, defaultValue);
		public Java.Lang.Object GetParcelableExtra (string name) => Get<Java.Lang.Object> (name, null);

		public override string ToString ()
		{
			// Categories, flags and extras are left out here; Android's text also shows cat=[...],
			// flg=0x... when flags are set, and a note when there are extras.
			return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "") + (Type != null ? "typ=" + Type + " " : "")
				+ (Package != null ? "pkg=" + Package + " " : "") + (Component != null ? "cmp=" + Component.FlattenToString () + " " : "") + "}";
		}
	}
}
