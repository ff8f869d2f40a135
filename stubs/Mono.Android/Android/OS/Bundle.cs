// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A bundle is a plain key/value map.
using System.Collections.Generic;

namespace Android.OS
{
	/// <summary>
	/// Holds values in an in-memory dictionary; WriteToParcel writes nothing, so a parcelled bundle
	/// carries no data.
	/// </summary>
	public sealed class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle ()
		{
		}

		public Bundle (Bundle b)
		{
			if (b != null)
				foreach (var kv in b.values)
					values [kv.Key] = kv.Value;
		}

		public ICollection<string> KeySet () => values.Keys;

		public bool ContainsKey (string key) => values.ContainsKey (key);

		public bool IsEmpty => values.Count == 0;

		public int Size () => values.Count;

		public void Remove (string key) => values.Remove (key);

		public void Clear () => values.Clear ();

		/// <summary>The value as a Java object: strings, ints and booleans are boxed as Java's; other plain values are not Java objects (null).</summary>
		public Java.Lang.Object Get (string key)
		{
			switch (GetRaw (key)) {
			case Java.Lang.Object o:
				return o;
			case string s:
				return s;
			case int i:
				return i;
			case bool b:
				return b;
			}
			// Stored longs and doubles reach this line and come back null, whereas Android's get
			// returns any stored value.
			return null;
		}

		internal object GetRaw (string key) => values.TryGetValue (key, out var v) ? v : null;

		internal void Put (string key, object value) => values [key] = value;

		T GetValue<T> (string key, T defaultValue) => values.TryGetValue (key, out var v) && v is T t ? t : defaultValue;

		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => GetValue<string> (key, null);
		public string GetString (string key, string defaultValue) => GetValue (key, defaultValue);
		public void PutInt (string key, int value) => values [key] = value;
		public int GetInt (string key, int defaultValue = 0) => GetValue (key, defaultValue);
		public void PutLong (string key, long value) => values [key] = value;
		public long GetLong (string key, long defaultValue = 0) => GetValue (key, defaultValue);
		public void PutBoolean (string key, bool value) => values [key] = value;
		public bool GetBoolean (string key, bool defaultValue = false) => GetValue (key, defaultValue);
		public void PutDouble (string key, double value) => values [key] = value;
		public double GetDouble (string key, double defaultValue = 0) => GetValue (key, defaultValue);
		public void PutParcelable (string key, IParcelable value) => values [key] = value;
		public Java.Lang.Object GetParcelable (string key) => GetValue<Java.Lang.Object> (key, null);
		public void PutBundle (string key, Bundle value) => values [key] = value;
		public Bundle GetBundle (string key) => GetValue<Bundle> (key, null);

		public int DescribeContents () => 0;

		public void WriteToParcel (Parcel dest, ParcelableWriteFlags flags)
		{
		}
	}
}
