/*
 * Adds the map entry to the shared main menu, and its click opens the navigation map page
 * directly.
 */
using System;
using Evteza;
using Cyritro.Service.NavAPI;
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public class WhereToButton
    {
        public WhereToButton()
        {
            BaseMenu menus = ServiceContainer.GetService<BaseMenu>("main.menu");
            MenuItem mapButton = menus.AddItem((int)MenuAction.MapView, Resource.String.WhereTo2, Resource.Drawable.menu_destination);
            mapButton.Click = (s, arg) => ServiceContainer.GetService<INavigation>().ShowPage(ScreenCode.Map);
        }
    }
}
