// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The app's resources without an aapt step: the ids are those of the app's Resource class (found by
// reflection), the values come from the XML files embedded in the app assembly (values/*.xml for
// strings, colours, arrays, dimensions, integers and booleans; layout/, menu/, xml/, raw/ as files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;

namespace Android.Content.Res
{
	internal sealed class ResourceTable
	{
		static readonly Dictionary<string, string> typeNames = new Dictionary<string, string> {
			{ "Animation", "anim" }, { "Animator", "animator" }, { "Array", "array" }, { "Attribute", "attr" },
			{ "Boolean", "bool" }, { "Color", "color" }, { "Dimension", "dimen" }, { "Drawable", "drawable" },
			{ "Id", "id" }, { "Integer", "integer" }, { "Layout", "layout" }, { "Menu", "menu" }, { "Mipmap", "mipmap" },
			{ "Plurals", "plurals" }, { "Raw", "raw" }, { "String", "string" }, { "Style", "style" }, { "Xml", "xml" },
		};

		readonly Dictionary<int, string> names = new Dictionary<int, string> ();
		readonly Dictionary<string, int> ids = new Dictionary<string, int> ();
		readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		readonly Dictionary<string, string []> arrays = new Dictionary<string, string []> ();
		int nextId = 0x7f3f0000;

		/// <summary>The app's Resource class, if one was found.</summary>
		public Type ResourceClass { get; private set; }

		public void Load (Assembly app)
		{
			ResourceClass = ActivityThread.AppTypes.FirstOrDefault (t => t.Name == "Resource" && t.GetNestedType ("Id") != null && t.GetNestedType ("Layout") != null)
				?? ActivityThread.AppTypes.FirstOrDefault (t => t.Name == "Resource" && t.GetNestedTypes ().Length > 0);
			if (ResourceClass != null)
				AddIds (ResourceClass, null);
			AddIds (typeof (Android.Resource), "android");
			foreach (var path in ActivityThread.AppResourceNames ().Keys.Where (p => p.StartsWith ("values/", StringComparison.OrdinalIgnoreCase)).ToList ())
				using (var s = ActivityThread.OpenAppResource (path))
					LoadValues (XDocument.Load (s).Root);
		}

		void AddIds (Type resourceClass, string package)
		{
			foreach (var nested in resourceClass.GetNestedTypes ()) {
				if (!typeNames.TryGetValue (nested.Name, out var type))
					continue;
				foreach (var f in nested.GetFields (BindingFlags.Public | BindingFlags.Static)) {
					if (f.FieldType != typeof (int))
						continue;
					var key = (package != null ? package + ":" + type + "/" + FrameworkName (type, f.Name) : type + "/" + f.Name);
					int id = (int) f.GetValue (null);
					ids [key] = id;
					if (!names.ContainsKey (id))
						names [id] = key;
				}
			}
		}

		/// <summary>The XML name of a framework resource: "text1" for Id.Text1, "simple_list_item_1" for Layout.SimpleListItem1.</summary>
		static string FrameworkName (string type, string name)
		{
			if (type == "id")
				return name.ToLowerInvariant ();
			var sb = new StringBuilder ();
			for (int i = 0; i < name.Length; i++) {
				char c = name [i];
				if (i > 0 && (char.IsUpper (c) || (char.IsDigit (c) && !char.IsDigit (name [i - 1]))))
					sb.Append ('_');
				sb.Append (char.ToLowerInvariant (c));
			}
			return sb.ToString ().Replace ("drop_down", "dropdown");
		}

		/// <summary>"type/name" (or "android:type/name") of an id, or null.</summary>
		public string GetName (int id) => names.TryGetValue (id, out var n) ? n : null;

		/// <summary>The id of "@type/name", "@+id/name", "type/name" or "?attr"; a new id for an id name the Resource class lacks; 0 when unknown.</summary>
		public int GetId (string reference)
		{
			var key = Key (reference);
			if (key == null)
				return 0;
			if (ids.TryGetValue (key, out var id))
				return id;
			if (key.StartsWith ("id/", StringComparison.Ordinal) || key.StartsWith ("android:id/", StringComparison.Ordinal)) {
				id = nextId++;
				ids [key] = id;
				names [id] = key;
				return id;
			}
			return 0;
		}

		public int GetId (string type, string name) => ids.TryGetValue (type + "/" + name, out var id) ? id : 0;

		static string Key (string reference)
		{
			if (string.IsNullOrEmpty (reference))
				return null;
			var r = reference.TrimStart ('@', '?');
			if (r.StartsWith ("+"))
				r = r.Substring (1);
			if (r.StartsWith ("*"))
				r = r.Substring (1);
			return r.IndexOf ('/') > 0 ? r : null;
		}

		void LoadValues (XElement root)
		{
			foreach (var e in root.Elements ()) {
				var name = (string) e.Attribute ("name");
				if (name == null)
					continue;
				var tag = e.Name.LocalName;
				if (tag == "item")
					tag = (string) e.Attribute ("type") ?? "item";
				switch (tag) {
				case "string-array":
				case "integer-array":
				case "array":
					arrays ["array/" + name] = e.Elements ("item").Select (i => Text (i)).ToArray ();
					break;
				case "id":
					GetId ("@+id/" + name);
					break;
				case "declare-styleable":
				case "style":
				case "plurals":
				case "attr":
					break;
				default:
					values [tag + "/" + name] = tag == "string" ? Text (e) : e.Value.Trim ();
					break;
				}
			}
		}

		/// <summary>A string resource's text: quotes and escapes as aapt reads them, whitespace collapsed outside quotes.</summary>
		static string Text (XElement e)
		{
			var raw = string.Concat (e.Nodes ().Select (n => n is XElement x ? x.Value : n is XText t ? t.Value : ""));
			var sb = new StringBuilder ();
			bool quoted = false, space = false;
			for (int i = 0; i < raw.Length; i++) {
				char c = raw [i];
				if (c == '"') {
					quoted = !quoted;
					continue;
				}
				if (c == '\\' && i + 1 < raw.Length) {
					char n = raw [++i];
					sb.Append (n == 'n' ? '\n' : n == 't' ? '\t' : n);
					space = false;
					continue;
				}
				if (!quoted && char.IsWhiteSpace (c)) {
					if (!space)
						sb.Append (' ');
					space = true;
					continue;
				}
				space = false;
				sb.Append (c);
			}
			return sb.ToString ().Trim ();
		}

		/// <summary>The value of "type/name" from values/*.xml, following references; null when none.</summary>
		public string GetValue (string key)
		{
			for (int depth = 0; depth < 10 && key != null; depth++) {
				if (!values.TryGetValue (key, out var v))
					return null;
				if (!v.StartsWith ("@"))
					return v;
				key = Key (v);
			}
			return null;
		}

		public string GetValue (int id) => GetName (id) is string key ? GetValue (key) : null;

		public string [] GetArray (int id) => GetName (id) is string key && arrays.TryGetValue (key, out var a) ? a.Select (v => Resolve (v)).ToArray () : null;

		/// <summary>A literal stays; a reference "@type/name" gives the value it names (or the reference when none).</summary>
		public string Resolve (string value)
		{
			if (value == null || !value.StartsWith ("@") || value.StartsWith ("@+"))
				return value;
			return GetValue (Key (value)) ?? value;
		}

		/// <summary>A file of the Resources folder for a resource id ("layout/main.xml" for Resource.Layout.main), any extension.</summary>
		public Stream Open (int id)
		{
			var key = GetName (id);
			if (key == null)
				return null;
			if (key.StartsWith ("android:"))
				return Android.Views.FrameworkLayouts.Open (key);
			var path = ActivityThread.AppResourceNames ().Keys.FirstOrDefault (p => p.Equals (key + ".xml", StringComparison.OrdinalIgnoreCase))
				?? ActivityThread.AppResourceNames ().Keys.FirstOrDefault (p => p.StartsWith (key + ".", StringComparison.OrdinalIgnoreCase));
			return path == null ? null : ActivityThread.OpenAppResource (path);
		}

		public XDocument OpenXml (int id)
		{
			using (var s = Open (id))
				return s == null ? null : XDocument.Load (s);
		}

		/// <summary>"#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB" as an ARGB int.</summary>
		public static int ParseColor (string s)
		{
			var hex = s.Trim ().TrimStart ('#');
			if (hex.Length == 3 || hex.Length == 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			uint v = uint.Parse (hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			if (hex.Length == 6)
				v |= 0xff000000;
			return unchecked ((int) v);
		}

		/// <summary>A dimension ("12dp", "14sp", "3px", "1in", "2mm", "10pt", "1.5") in pixels.</summary>
		public static float ParseDimension (string s, Android.Util.DisplayMetrics m)
		{
			s = s.Trim ();
			int i = s.Length;
			while (i > 0 && char.IsLetter (s [i - 1]))
				i--;
			float v = float.Parse (s.Substring (0, i), NumberStyles.Float, CultureInfo.InvariantCulture);
			switch (s.Substring (i).ToLowerInvariant ()) {
			case "dp":
			case "dip":
				return v * m.Density;
			case "sp":
				return v * m.ScaledDensity;
			case "pt":
				return v * m.Xdpi / 72f;
			case "in":
				return v * m.Xdpi;
			case "mm":
				return v * m.Xdpi / 25.4f;
			}
			return v;
		}
	}
}
