// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Fills a menu from the app's menu XML (menu/<name>.xml).
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;

namespace Android.Views
{
	public class MenuInflater : Java.Lang.Object
	{
		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		public MenuInflater (Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public void Inflate (int menuRes, IMenu menu)
		{
			var doc = Resources.System.Table.OpenXml (menuRes) ?? throw new Resources.NotFoundException ("Menu resource ID #0x" + menuRes.ToString ("x"));
			Fill (doc.Root, menu, 0);
		}

		static void Fill (XElement parent, IMenu menu, int groupId)
		{
			var table = Resources.System.Table;
			foreach (var e in parent.Elements ()) {
				// A group passes on only its id. Its visible, enabled, checkableBehavior and
				// orderInCategory attributes, which Android applies to the items inside, are
				// ignored here.
				if (e.Name.LocalName == "group") {
					var g = (string) e.Attribute (android + "id");
					Fill (e, menu, g == null ? 0 : table.GetId (g));
					continue;
				}
				if (e.Name.LocalName != "item")
					continue;
				var id = (string) e.Attribute (android + "id");
				int itemId = id == null ? 0 : table.GetId (id);
				int order = int.TryParse ((string) e.Attribute (android + "orderInCategory"), out var o) ? o : 0;
				var title = new Java.Lang.String (Resources.System.ResolveString ((string) e.Attribute (android + "title") ?? ""));
				var sub = e.Element ("menu");
				IMenuItem item;
				if (sub != null) {
					var subMenu = menu.AddSubMenu (groupId, itemId, order, title);
					Fill (sub, subMenu, 0);
					item = subMenu.Item;
				} else
					item = menu.Add (groupId, itemId, order, title);
				item.SetVisible ((string) e.Attribute (android + "visible") != "false");
				item.SetEnabled ((string) e.Attribute (android + "enabled") != "false");
				item.SetCheckable ((string) e.Attribute (android + "checkable") == "true");
				item.SetChecked ((string) e.Attribute (android + "checked") == "true");
				var icon = (string) e.Attribute (android + "icon");
				if (icon != null)
					item.SetIcon (table.GetId (icon));
			}
		}
	}
}
