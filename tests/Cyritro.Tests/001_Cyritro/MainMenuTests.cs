/*
 * Exercises BaseMenu directly, without the app process. Refresh rebuilds the shown Menu from the
 * visible items, ordered by key. Click runs an item's handler only when the item is enabled, and
 * handler exceptions do not reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Views;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The home menu the plugins fill ("main.menu"): what it shows, in which order, and what a tap does.
	/// </summary>
	public class MainMenuTests
	{
		static int[] Keys(BaseMenu menu) => menu.Menu.Select(m => m.Key).ToArray();

		[Fact]
		public void Menu_ShowsVisibleItemsInKeyOrder()
		{
			var menu = new BaseMenu();
			var eld = menu.AddItem(MenuKey.Eld, "ELD", 0);
			menu.AddItem(MenuKey.Messaging, "Messages", 0);
			var dvir = new MenuItem(MenuKey.DVIR, "DVIR", 0) { Visible = false };
			menu.AddItem(dvir);
			menu.AddItem(MenuKey.Login, "Login", 0);

			// Added items appear in Menu only after Refresh. The expected order is Login,
			// Messaging, Eld, which is not the order they were added in.
			menu.Refresh();
			Assert.Equal(new[] { MenuKey.Login, MenuKey.Messaging, MenuKey.Eld }, Keys(menu));

			dvir.Visible = true;
			eld.Visible = false;
			menu.Refresh();
			Assert.Equal(new[] { MenuKey.Login, MenuKey.Messaging, MenuKey.DVIR }, Keys(menu));
			// Hiding an item drops it from Menu, but the indexer still returns it.
			Assert.Same(eld, menu[MenuKey.Eld]);
		}

		[Fact]
		public void Click_RunsOnlyEnabledItemsAndKeepsHandlerErrorsInside()
		{
			var menu = new BaseMenu();
			var clicked = new List<int>();
			var item = menu.AddItem(MenuKey.Messaging, "Messages", 0);
			item.Click = (key, context) => clicked.Add(key);
			var broken = menu.AddItem(MenuKey.RPM, "RPM", 0);
			broken.Click = (key, context) => { throw new InvalidOperationException(); };

			menu.Click(this, item);
			item.Enabled = false;
			menu.Click(this, item);
			menu.Click(this, broken);
			menu.Click(this, menu.AddItem(MenuKey.EMS, "EMS", 0));

			Assert.Equal(new[] { MenuKey.Messaging }, clicked);
		}
	}
}
