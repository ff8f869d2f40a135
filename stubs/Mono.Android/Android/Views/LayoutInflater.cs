// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Builds views from the app's layout XML (layout/<name>.xml embedded in the app assembly). A tag
// names a framework view (TextView, View, ...) or a class by its full name (the namespace may be
// lower-cased, as Xamarin allows); the view reads its attributes in its (Context, IAttributeSet)
// constructor. <include>, <merge>, <view class=...> and <requestFocus/> are understood.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly string [] frameworkPrefixes = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		protected internal LayoutInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var doc = Layout (resource);
			return Inflate (doc.Root, root, attachToRoot);
		}

		static XDocument Layout (int resource)
		{
			var table = Resources.System.Table;
			XDocument doc;
			try {
				doc = table.OpenXml (resource);
			} catch (XmlException e) {
				throw new InflateException ("Binary XML file " + table.GetName (resource), e);
			}
			return doc ?? throw new Resources.NotFoundException ("Resource ID #0x" + resource.ToString ("x") + " (" + (table.GetName (resource) ?? "unknown") + ")");
		}

		View Inflate (XElement element, ViewGroup root, bool attachToRoot)
		{
			if (element.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				InflateChildren (element, root);
				return root;
			}
			var attrs = new XmlAttributeSet (element);
			var view = CreateView (element, attrs, root);
			ViewGroup.LayoutParams lp = null;
			if (root != null) {
				lp = root.GenerateLayoutParams (attrs);
				if (!attachToRoot)
					view.LayoutParameters = lp;
			}
			if (view is ViewGroup group)
				InflateChildren (element, group);
			if (root != null && attachToRoot) {
				root.AddView (view, lp);
				return root;
			}
			return view;
		}

		void InflateChildren (XElement element, ViewGroup parent)
		{
			foreach (var child in element.Elements ()) {
				switch (child.Name.LocalName) {
				case "requestFocus":
					// Only marks the parent focusable. Android's <requestFocus/> also asks the
					// parent to take focus, which does not happen here.
					parent.Focusable = true;
					continue;
				case "include":
					Include (child, parent);
					continue;
				}
				var attrs = new XmlAttributeSet (child);
				var view = CreateView (child, attrs, parent);
				var lp = parent.GenerateLayoutParams (attrs);
				if (view is ViewGroup group)
					InflateChildren (child, group);
				parent.AddView (view, lp);
			}
		}

		void Include (XElement include, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet (include);
			int layout = Resources.System.Table.GetId (attrs.GetAttributeValue (null, "layout"));
			var root = Layout (layout).Root;
			if (root.Name.LocalName == "merge") {
				InflateChildren (root, parent);
				return;
			}
			var childAttrs = new XmlAttributeSet (root);
			var view = CreateView (root, childAttrs, parent);
			// Layout params come from the <include> tag whenever it sets layout_width, and
			// otherwise from the included root. Android tries the tag's attributes first and falls
			// back to the root's only when the parent cannot build params from them.
			var lp = parent.GenerateLayoutParams (attrs.Get ("layout_width") != null ? attrs : childAttrs);
			if (view is ViewGroup group)
				InflateChildren (root, group);
			if (attrs.IdAttribute != null)
				view.Id = Resources.System.Table.GetId (attrs.IdAttribute);
			switch (attrs.Get ("visibility")) {
			case "visible":
				view.Visibility = ViewStates.Visible;
				break;
			case "invisible":
				view.Visibility = ViewStates.Invisible;
				break;
			case "gone":
				view.Visibility = ViewStates.Gone;
				break;
			}
			parent.AddView (view, lp);
		}

		/// <summary>
		/// Makes the view an element names, through its (Context, IAttributeSet) constructor (or
		/// (Context)); a &lt;fragment&gt; gets its fragment made and added to the activity.
		/// </summary>
		View CreateView (XElement element, XmlAttributeSet attrs, ViewGroup parent)
		{
			var name = element.Name.LocalName;
			if (name == "fragment") {
				Android.App.Activity activity = null;
				for (var c = Context; c != null && activity == null; c = (c as ContextWrapper)?.BaseContext)
					activity = c as Android.App.Activity;
				if (activity == null)
					throw new InflateException ("Binary XML file: <fragment> needs an activity");
				var id = attrs.IdAttribute;
				return activity.FragmentManager.InflateFragment (attrs.Get ("name") ?? attrs.ClassAttribute, id == null ? 0 : Resources.System.Table.GetId (id), attrs.Get ("tag"), parent);
			}
			if (name == "view")
				name = attrs.ClassAttribute;
			var type = ViewType (name) ?? throw new InflateException ("Binary XML file: Error inflating class " + name);
			try {
				var ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (Context), typeof (IAttributeSet) }, null);
				if (ctor != null)
					return (View) ctor.Invoke (new object [] { Context, attrs });
				// Falls back to a constructor that takes only a Context. Android does not: it
				// requires the (Context, AttributeSet) constructor and fails inflation when that
				// is missing.
				ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (Context) }, null);
				if (ctor != null)
					return (View) ctor.Invoke (new object [] { Context });
			} catch (TargetInvocationException e) {
				throw new InflateException ("Binary XML file: Error inflating class " + name, e.InnerException);
			}
			throw new InflateException ("Binary XML file: Error inflating class " + name + ": no (Context, IAttributeSet) constructor");
		}

		static Type ViewType (string name)
		{
			lock (types) {
				if (types.TryGetValue (name, out var cached))
					return cached;
				Type type = null;
				if (name.IndexOf ('.') < 0) {
					var own = typeof (View).Assembly;
					type = frameworkPrefixes.Select (p => own.GetType (p + name)).FirstOrDefault (t => t != null);
				} else {
					var dotted = name.Replace ('$', '+');
					foreach (var asm in Android.App.ActivityThread.CodeAssemblies ()) {
						Type [] all;
						try {
							all = asm.GetTypes ();
						} catch (ReflectionTypeLoadException e) {
							all = e.Types.Where (t => t != null).ToArray ();
						}
						type = all.FirstOrDefault (t => typeof (View).IsAssignableFrom (t) && string.Equals (t.FullName, dotted, StringComparison.OrdinalIgnoreCase));
						if (type != null)
							break;
					}
				}
				if (type != null && !typeof (View).IsAssignableFrom (type))
					type = null;
				types [name] = type;
				return type;
			}
		}
	}
}
