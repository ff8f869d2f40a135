// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Preferences live in <data>/data/<package>/shared_prefs/<name>.xml, in Android's own format; one
// instance per file. Listeners hear of each changed key on the UI thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
	internal sealed class SharedPreferencesImpl : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferencesImpl> instances = new Dictionary<string, SharedPreferencesImpl> ();

		readonly string file;
		readonly Dictionary<string, object> map = new Dictionary<string, object> ();
		/// <summary>
		/// Listeners are held by strong reference in this stub, while Android keeps only weak
		/// references to them, so here a registered listener stays alive until it is unregistered.
		/// </summary>
		readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener> ();

		public static SharedPreferencesImpl Get (string name)
		{
			var file = Path.Combine (ActivityThread.EnsureDirectory (Path.Combine (ActivityThread.AppDataDirectory, "shared_prefs")), name + ".xml");
			lock (instances) {
				if (!instances.TryGetValue (file, out var prefs))
					instances [file] = prefs = new SharedPreferencesImpl (file);
				return prefs;
			}
		}

		SharedPreferencesImpl (string file)
		{
			this.file = file;
			if (!File.Exists (file))
				return;
			foreach (var e in XDocument.Load (file).Root.Elements ()) {
				var name = (string) e.Attribute ("name");
				var value = (string) e.Attribute ("value");
				switch (e.Name.LocalName) {
				case "string":
					map [name] = e.Value;
					break;
				case "int":
					map [name] = int.Parse (value, CultureInfo.InvariantCulture);
					break;
				case "long":
					map [name] = long.Parse (value, CultureInfo.InvariantCulture);
					break;
				case "float":
					map [name] = float.Parse (value, CultureInfo.InvariantCulture);
					break;
				case "boolean":
					map [name] = value == "true";
					break;
				case "set":
					map [name] = e.Elements ("string").Select (s => s.Value).ToList ();
					break;
				}
			}
		}

		public IDictionary<string, object> All {
			get {
				lock (map)
					return new Dictionary<string, object> (map);
			}
		}

		public bool Contains (string key)
		{
			lock (map)
				return map.ContainsKey (key);
		}

		T Get<T> (string key, T defValue)
		{
			lock (map) {
				if (!map.TryGetValue (key, out var v))
					return defValue;
				if (v is T t)
					return t;
				throw new InvalidCastException (v.GetType ().Name + " cannot be cast to " + typeof (T).Name);
			}
		}

		public bool GetBoolean (string key, bool defValue) => Get (key, defValue);
		public float GetFloat (string key, float defValue) => Get (key, defValue);
		public int GetInt (string key, int defValue) => Get (key, defValue);
		public long GetLong (string key, long defValue) => Get (key, defValue);
		public string GetString (string key, string defValue) => Get (key, defValue);

		public ICollection<string> GetStringSet (string key, ICollection<string> defValues)
		{
			var v = Get<List<string>> (key, null);
			return v == null ? defValues : new List<string> (v);
		}

		public ISharedPreferencesEditor Edit () => new Editor (this);

		public void RegisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				if (!listeners.Contains (listener))
					listeners.Add (listener);
		}

		public void UnregisterOnSharedPreferenceChangeListener (ISharedPreferencesOnSharedPreferenceChangeListener listener)
		{
			lock (listeners)
				listeners.Remove (listener);
		}

		void Commit (bool clear, Dictionary<string, object> changes)
		{
			var changed = new List<string> ();
			lock (map) {
				if (clear && map.Count > 0) {
					// A clear reports each removed key by name in this stub, whereas Android
					// reports nothing for a clear, or from Android 11 on makes one call with a
					// null key.
					changed.AddRange (map.Keys);
					map.Clear ();
				}
				foreach (var kv in changes) {
					if (kv.Value == null) {
						if (map.Remove (kv.Key))
							changed.Add (kv.Key);
					} else if (!map.TryGetValue (kv.Key, out var old) || !Equals (old, kv.Value)) {
						map [kv.Key] = kv.Value;
						changed.Add (kv.Key);
					}
				}
				Save ();
			}
			ISharedPreferencesOnSharedPreferenceChangeListener [] targets;
			lock (listeners)
				targets = listeners.ToArray ();
			if (targets.Length == 0 || changed.Count == 0)
				return;
			Action notify = () => {
				foreach (var key in changed.Distinct ())
					foreach (var l in targets)
						l.OnSharedPreferenceChanged (this, key);
			};
			if (Looper.MainLooper.IsCurrentThread)
				notify ();
			else
				new Handler (Looper.MainLooper).Post (notify);
		}

		void Save ()
		{
			var root = new XElement ("map");
			foreach (var kv in map) {
				var name = new XAttribute ("name", kv.Key);
				switch (kv.Value) {
				case string s:
					root.Add (new XElement ("string", name, s));
					break;
				case int i:
					root.Add (new XElement ("int", name, new XAttribute ("value", i.ToString (CultureInfo.InvariantCulture))));
					break;
				case long l:
					root.Add (new XElement ("long", name, new XAttribute ("value", l.ToString (CultureInfo.InvariantCulture))));
					break;
				case float f:
					root.Add (new XElement ("float", name, new XAttribute ("value", f.ToString ("R", CultureInfo.InvariantCulture))));
					break;
				case bool b:
					root.Add (new XElement ("boolean", name, new XAttribute ("value", b ? "true" : "false")));
					break;
				case List<string> set:
					root.Add (new XElement ("set", name, set.Select (x => new XElement ("string", x))));
					break;
				}
			}
			var tmp = file + ".tmp";
			new XDocument (new XDeclaration ("1.0", "utf-8", "yes"), root).Save (tmp);
			if (File.Exists (file))
				File.Delete (file);
			File.Move (tmp, file);
		}

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferencesImpl prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			bool clear;

			public Editor (SharedPreferencesImpl prefs)
			{
				this.prefs = prefs;
			}

			ISharedPreferencesEditor Put (string key, object value)
			{
				lock (changes)
					changes [key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) => Put (key, value);
			public ISharedPreferencesEditor PutFloat (string key, float value) => Put (key, value);
			public ISharedPreferencesEditor PutInt (string key, int value) => Put (key, value);
			public ISharedPreferencesEditor PutLong (string key, long value) => Put (key, value);
			public ISharedPreferencesEditor PutString (string key, string value) => Put (key, value);
			public ISharedPreferencesEditor PutStringSet (string key, ICollection<string> values) => Put (key, values == null ? null : new List<string> (values));
			public ISharedPreferencesEditor Remove (string key) => Put (key, null);

			public ISharedPreferencesEditor Clear ()
			{
				clear = true;
				return this;
			}

			public bool Commit ()
			{
				Dictionary<string, object> snapshot;
				lock (changes) {
					snapshot = new Dictionary<string, object> (changes);
					changes.Clear ();
				}
				prefs.Commit (clear, snapshot);
				clear = false;
				// Always true in this stub: a failed write throws out of Save, whereas Android's
				// commit returns false when writing to storage fails.
				return true;
			}

			/// <summary>
			/// Apply writes the file synchronously on the calling thread here, whereas Android
			/// updates memory at once and writes to disk in the background.
			/// </summary>
			public void Apply () => Commit ();
		}
	}
}
