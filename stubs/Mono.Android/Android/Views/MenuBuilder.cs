// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A menu: its items in order (by order, then as added).
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Java.Lang;

namespace Android.Views
{
	public class MenuBuilder : Java.Lang.Object, ISubMenu
	{
		readonly List<MenuItemImpl> items = new List<MenuItemImpl> ();

		public MenuBuilder ()
		{
		}

		internal MenuBuilder (MenuItemImpl item)
		{
			Item = item;
		}

		public IMenuItem Item { get; }

		/// <summary>The items, in their order.</summary>
		public IList<IMenuItem> Items => items.Cast<IMenuItem> ().ToList ();

		public IMenuItem Add (ICharSequence title) => Add (0, 0, 0, title);

		public IMenuItem Add (int titleRes) => Add (0, 0, 0, titleRes);

		public IMenuItem Add (int groupId, int itemId, int order, int titleRes) => Add (groupId, itemId, order, new Java.Lang.String (Resources.System.GetString (titleRes)));

		public IMenuItem Add (int groupId, int itemId, int order, ICharSequence title)
		{
			var item = new MenuItemImpl (groupId, itemId, order, title?.ToString ());
			int at = items.Count;
			while (at > 0 && items [at - 1].Order > order)
				at--;
			items.Insert (at, item);
			return item;
		}

		public ISubMenu AddSubMenu (ICharSequence title) => AddSubMenu (0, 0, 0, title);

		public ISubMenu AddSubMenu (int groupId, int itemId, int order, ICharSequence title)
		{
			var item = (MenuItemImpl) Add (groupId, itemId, order, title);
			item.Sub = new MenuBuilder (item);
			return item.Sub;
		}

		public IMenuItem FindItem (int id)
		{
			foreach (var item in items) {
				if (item.ItemId == id)
					return item;
				var found = item.Sub?.FindItem (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public IMenuItem GetItem (int index) => items [index];

		public int Size () => items.Count;

		public bool HasVisibleItems => items.Any (i => i.IsVisible);

		public void Clear () => items.Clear ();

		/// <summary>
		/// Removes every item with this id. Android's MenuBuilder removes only the first match.
		/// </summary>
		public void RemoveItem (int id) => items.RemoveAll (i => i.ItemId == id);

		public void RemoveGroup (int groupId) => items.RemoveAll (i => i.GroupId == groupId);

		public void SetGroupVisible (int group, bool visible)
		{
			foreach (var i in items.Where (i => i.GroupId == group))
				i.SetVisible (visible);
		}

		public void SetGroupEnabled (int group, bool enabled)
		{
			foreach (var i in items.Where (i => i.GroupId == group))
				i.SetEnabled (enabled);
		}
	}
}
