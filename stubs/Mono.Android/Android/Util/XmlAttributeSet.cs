// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The attributes of one element of a layout file; references (@string/..., @dimen/...) resolve
// through the app's resources.
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Util
{
	internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
		readonly XAttribute [] attributes;

		public XmlAttributeSet (XElement element)
		{
			Element = element;
			attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray ();
		}

		public XElement Element { get; }

		public int AttributeCount => attributes.Length;

		public string GetAttributeName (int index) => attributes [index].Name.LocalName;

		public string GetAttributeValue (int index) => attributes [index].Value;

		public string GetAttributeValue (string namespaceURI, string name)
		{
			var a = namespaceURI == null
				? attributes.FirstOrDefault (x => x.Name.LocalName == name)
				: attributes.FirstOrDefault (x => x.Name.LocalName == name && x.Name.NamespaceName == namespaceURI);
			return a?.Value;
		}

		/// <summary>An android: attribute, else one of the app's own (res-auto) of that name.</summary>
		public string Get (string name) => GetAttributeValue (AndroidNs, name) ?? attributes.FirstOrDefault (x => x.Name.LocalName == name && x.Name.NamespaceName != AndroidNs)?.Value;

		public string GetString (string name)
		{
			var v = Get (name);
			return v == null ? null : Resources.System.ResolveString (v);
		}

		public int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue)
		{
			var v = GetAttributeValue (namespaceURI, attribute);
			if (v == null || !v.StartsWith ("@"))
				return defaultValue;
			int id = Resources.System.Table.GetId (v);
			return id == 0 ? defaultValue : id;
		}

		public int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue)
		{
			var v = GetAttributeValue (namespaceURI, attribute);
			// Hex text such as 0x10 fails to parse here and gives the default, while Android's
			// attribute sets read hex integers.
			return v != null && int.TryParse (Resources.System.ResolveString (v), out var i) ? i : defaultValue;
		}

		public bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue)
		{
			var v = GetAttributeValue (namespaceURI, attribute);
			return v != null && bool.TryParse (Resources.System.ResolveString (v), out var b) ? b : defaultValue;
		}

		public float GetAttributeFloatValue (string namespaceURI, string attribute, float defaultValue)
		{
			var v = GetAttributeValue (namespaceURI, attribute);
			return v != null && float.TryParse (Resources.System.ResolveString (v), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var f) ? f : defaultValue;
		}

		public string IdAttribute => GetAttributeValue (AndroidNs, "id");

		public string ClassAttribute => GetAttributeValue (null, "class");
	}
}
