// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Builds preferences from a preference screen's XML (xml/<name>.xml embedded in the app assembly),
// as LayoutInflater builds views: a tag names a framework preference (ListPreference, ...) or a
// class by its full name, made through its (Context, IAttributeSet) constructor.
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;

namespace Android.Preferences
{
	internal static class PreferenceInflater
	{
		public static PreferenceScreen Inflate (Context context, int resId)
		{
			var doc = Resources.System.Table.OpenXml (resId)
				?? throw new Resources.NotFoundException ("Resource ID #0x" + resId.ToString ("x"));
			var root = doc.Root;
			if (root.Name.LocalName != "PreferenceScreen")
				throw new InflateException ("Binary XML file: Error inflating class " + root.Name.LocalName);
			var screen = new PreferenceScreen (context, new XmlAttributeSet (root));
			AddChildren (context, root, screen);
			return screen;
		}

		static void AddChildren (Context context, XElement element, PreferenceGroup group)
		{
			foreach (var child in element.Elements ()) {
				var preference = Create (context, child);
				group.AddPreference (preference);
				if (preference is PreferenceGroup g)
					AddChildren (context, child, g);
			}
		}

		static Preference Create (Context context, XElement element)
		{
			var name = element.Name.LocalName;
			// An intent or extra child tag, which Android's inflater reads into the enclosing
			// preference, names no type here and so throws InflateException.
			var type = PreferenceType (name) ?? throw new InflateException ("Binary XML file: Error inflating class " + name);
			var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (Context), typeof (IAttributeSet) }, null)
				?? throw new InflateException ("Binary XML file: Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
			try {
				return (Preference) ctor.Invoke (new object [] { context, new XmlAttributeSet (element) });
			} catch (TargetInvocationException e) {
				throw new InflateException ("Binary XML file: Error inflating class " + name, e.InnerException);
			}
		}

		static Type PreferenceType (string name)
		{
			if (name.IndexOf ('.') < 0)
				return typeof (Preference).Assembly.GetType ("Android.Preferences." + name);
			foreach (var asm in ActivityThread.CodeAssemblies ()) {
				Type [] all;
				try {
					all = asm.GetTypes ();
				} catch (ReflectionTypeLoadException e) {
					all = e.Types.Where (t => t != null).ToArray ();
				}
				var type = all.FirstOrDefault (t => typeof (Preference).IsAssignableFrom (t) && string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase));
				if (type != null)
					return type;
			}
			return null;
		}
	}
}
