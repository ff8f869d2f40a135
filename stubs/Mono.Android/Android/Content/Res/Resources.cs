// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The app's resources (see ResourceTable); the screen is 1024x600 at 160 dpi.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		static readonly Resources system = new Resources ();

		internal readonly ResourceTable Table = new ResourceTable ();

		public Resources ()
		{
			DisplayMetrics = new DisplayMetrics {
				WidthPixels = 1024, HeightPixels = 600, Density = 1f, ScaledDensity = 1f,
				DensityDpi = 160, Xdpi = 160f, Ydpi = 160f,
			};
			Configuration = new Configuration ();
		}

		/// <summary>The app's resources: the stand-in runs one app, so there is one set.</summary>
		public static Resources System => system;

		internal void Load (Assembly app) => Table.Load (app);

		public DisplayMetrics DisplayMetrics { get; }

		public Configuration Configuration { get; }

		public class NotFoundException : Android.Util.AndroidRuntimeException
		{
			public NotFoundException (string name) : base (name)
			{
			}
		}

		/// <summary>A context's theme. The app's styles name no attribute values, so none resolves.</summary>
		public sealed class Theme : Java.Lang.Object
		{
			internal Theme (int resId)
			{
				ResId = resId;
			}

			internal int ResId { get; }

			public bool ResolveAttribute (int resid, TypedValue outValue, bool resolveRefs)
			{
				outValue.Type = DataType.Null;
				outValue.Data = 0;
				outValue.ResourceId = 0;
				return false;
			}
		}

		string Value (int id, string type)
		{
			var v = Table.GetValue (id);
			if (v == null)
				throw new NotFoundException (type + " resource ID #0x" + id.ToString ("x") + " (" + (Table.GetName (id) ?? "unknown") + ")");
			return v;
		}

		public string GetResourceName (int resid) => Table.GetName (resid) is string n ? (n.Contains (":") ? n : Android.App.ActivityThread.PackageName + ":" + n) : throw new NotFoundException ("#0x" + resid.ToString ("x"));

		public string GetResourceEntryName (int resid) => GetResourceName (resid).Split ('/').Last ();

		public string GetResourceTypeName (int resid) => GetResourceName (resid).Split (':').Last ().Split ('/').First ();

		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var n = name.Contains (":") ? name.Substring (name.IndexOf (':') + 1) : name;
			var key = n.Contains ("/") ? n : defType + "/" + n;
			if (defPackage == "android" || name.StartsWith ("android:"))
				key = "android:" + key;
			// Through Table.GetId, an unknown id name gets a newly made id, so this returns
			// nonzero for any id name, while Android's getIdentifier returns 0 for a missing one;
			// other types still give 0 when unknown.
			return Table.GetId (key.StartsWith ("id/") || key.StartsWith ("android:id/") ? "@" + key : key) is int id && (id != 0) && Table.GetName (id) != null ? id : 0;
		}

		public string GetString (int id) => Value (id, "String");

		public string GetString (int id, params Java.Lang.Object [] formatArgs) => JavaFormat (GetString (id), formatArgs);

		public string GetText (int id) => GetString (id);

		public string [] GetStringArray (int id) => Table.GetArray (id) ?? throw new NotFoundException ("String array resource ID #0x" + id.ToString ("x"));

		public int [] GetIntArray (int id) => GetStringArray (id).Select (s => int.Parse (s)).ToArray ();

		public int GetInteger (int id) => int.Parse (Value (id, "Integer"));

		public bool GetBoolean (int id) => bool.Parse (Value (id, "Boolean"));

		public Color GetColor (int id) => new Color (ResolveColor (Table.GetName (id) is string n ? "@" + n : null) ?? throw new NotFoundException ("Color resource ID #0x" + id.ToString ("x")));

		public float GetDimension (int id) => ResourceTable.ParseDimension (Value (id, "Dimension"), DisplayMetrics);

		/// <summary>
		/// Math.Round rounds halves to even and can reach 0, so 2.5 gives 2 and 0.3 gives 0;
		/// Android rounds halves up and gives at least 1 pixel for a nonzero dimension, here 3 and
		/// 1.
		/// </summary>
		public int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));

		public int GetDimensionPixelOffset (int id) => (int) GetDimension (id);

		/// <summary>A drawable is a blank placeholder: a colour for a colour resource, else a blank bitmap (as a PNG gives).</summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int id)
		{
			var name = Table.GetName (id) ?? throw new NotFoundException ("Drawable resource ID #0x" + id.ToString ("x"));
			if (!name.Contains ("color/"))
				return new Android.Graphics.Drawables.BitmapDrawable (Android.Graphics.Bitmap.CreateBitmap (48, 48, Android.Graphics.Bitmap.Config.Argb8888));
			return new Android.Graphics.Drawables.ColorDrawable (new Color (ResolveColor ("@" + name) ?? 0));
		}

		/// <summary>A raw (or any) resource file by id; a blank stream for a file that is not there.</summary>
		public Stream OpenRawResource (int id) => Table.Open (id) ?? new MemoryStream ();

		internal string ResolveString (string value) => Table.Resolve (value);

		/// <summary>"#..." or a colour reference (values, or a color/ selector file's default) as ARGB; null when neither.</summary>
		internal int? ResolveColor (string value)
		{
			if (value == null)
				return null;
			var v = Table.Resolve (value);
			if (v.StartsWith ("#"))
				return ResourceTable.ParseColor (v);
			// Only white, black and transparent are known here; any other @android:color name
			// gives null, where Android resolves each framework colour.
			if (v.StartsWith ("@android:color/"))
				switch (v.Substring (15)) {
				case "white": return -1;
				case "black": return unchecked ((int) 0xff000000);
				case "transparent": return 0;
				}
			if (v.StartsWith ("@color/")) {
				var doc = Table.OpenXml (Table.GetId (v));
				var item = doc?.Root.Elements ("item").LastOrDefault (e => e.Attributes ().All (a => a.Name.LocalName == "color"));
				if (item != null)
					return ResolveColor ((string) item.Attribute (androidNs + "color"));
			}
			return null;
		}

		static readonly XNamespace androidNs = "http://schemas.android.com/apk/res/android";

		internal float? ResolveDimension (string value)
		{
			var v = Table.Resolve (value);
			return v == null || v.StartsWith ("@") ? (float?) null : ResourceTable.ParseDimension (v, DisplayMetrics);
		}

		static readonly Regex format = new Regex (@"%(\d+\$)?([-#+ 0,(]*)(\d+)?(\.\d+)?([a-zA-Z%])");

		/// <summary>Java's String.format for the conversions resources use (%s %d %f %x %c %b %% %n, with argument indexes, width and precision).</summary>
		internal static string JavaFormat (string pattern, object [] args)
		{
			int next = 0;
			// Unlike Java, a missing argument formats as null instead of throwing, %d of null
			// gives 0 rather than "null", the + and ( flags are ignored, and %x of a negative int
			// prints 16 hex digits, not 8.
			return format.Replace (pattern, m => {
				char conv = m.Groups [5].Value [0];
				if (conv == '%')
					return "%";
				if (conv == 'n')
					return "\n";
				int index = m.Groups [1].Success ? int.Parse (m.Groups [1].Value.TrimEnd ('$')) - 1 : next++;
				object arg = args != null && index < args.Length ? Unwrap (args [index]) : null;
				string flags = m.Groups [2].Value;
				string s;
				var inv = global::System.Globalization.CultureInfo.InvariantCulture;
				switch (char.ToLowerInvariant (conv)) {
				case 'd':
					s = Convert.ToInt64 (arg ?? 0, inv).ToString (flags.Contains (",") ? "N0" : "D", inv);
					break;
				case 'f':
					s = Convert.ToDouble (arg ?? 0, inv).ToString ("F" + (m.Groups [4].Success ? m.Groups [4].Value.Substring (1) : "6"), inv);
					break;
				case 'x':
					s = Convert.ToInt64 (arg ?? 0).ToString ("x");
					break;
				case 'b':
					s = (arg != null && !(arg is bool b && !b)) ? "true" : "false";
					break;
				default:
					s = arg?.ToString () ?? "null";
					if (m.Groups [4].Success) {
						int p = int.Parse (m.Groups [4].Value.Substring (1));
						if (s.Length > p)
							s = s.Substring (0, p);
					}
					break;
				}
				if (char.IsUpper (conv))
					s = s.ToUpperInvariant ();
				if (m.Groups [3].Success) {
					int w = int.Parse (m.Groups [3].Value);
					s = flags.Contains ("-") ? s.PadRight (w) : s.PadLeft (w, flags.Contains ("0") ? '0' : ' ');
				}
				return s;
			});
		}

		static object Unwrap (object o)
		{
			if (o == null)
				return null;
			if (o is Java.Lang.ICharSequence cs)
				return cs.ToString ();
			var p = o.GetType ().GetProperty ("Value", BindingFlags.Public | BindingFlags.Instance);
			return o is Java.Lang.Object && p != null ? p.GetValue (o) : o;
		}
	}
}
