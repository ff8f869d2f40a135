/*
 * Shows the canned message menu as a list and lets the user walk down into submenus and back up.
 * The current menu lives in one field. An item click passes that field by reference to the
 * messaging plugin, whose callback hands back the next menu; BuildCannedMenu then stores that menu
 * and rebuilds the adapter over it. The Home action climbs through BackMenu until there is none,
 * then leaves through the activity's back handling. The shared AllowHandlingBackButton flag is
 * cleared when a submenu is built from a click, and set again on leaving from the top level or on
 * destroy.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Cyritro.Presentation.Common;
using Evteza;

namespace Cyritro.Presentation.Messaging
{
    public class CannedMessageView : MessageBaseView
    {
        ListView list;
        CannedAdapter adapter;
        CannedMenu menu;

        public CannedMessageView() :
            base(ViewManager.COMPOSER_VIEW, "New Message")
        {
            IsTopLevel = false;
            // Clears any earlier canned selection before the main menu is fetched.
            inbox.SelectedCannedItem = null;
            menu = msgPlugin.GetCannedMainMenu();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            SetTitle(GetString(Resource.String.sl_compose_message));
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            var frame = inflater.Inflate(Resource.Layout.Messaging_CannedMessageList, container, false);
            list = frame.FindViewById<ListView>(Resource.Id.lvCannedMenu);
            // The adapter wraps whichever menu the field holds when the view is created.
            adapter = new CannedAdapter(Activity, Resource.Layout.CannedItemLayout, menu.Items);
            list.Adapter = adapter;
            list.ItemClick += (object sender, AdapterView.ItemClickEventArgs e) =>
            {
                OnItemClick(e);
            };
            return frame;
        }

        public override void OnResume()
        {
            SetSubtitle(null);
            base.OnResume();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.msg_canned_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_close:
                    Finish();
                    jd.ShowView(5);
                    return true;
                case Android.Resource.Id.Home:
                    // A null BackMenu means the top level, so the back flag is restored before the
                    // activity's back press runs. Otherwise Home steps up one level and stays in
                    // this view.
                    if (menu.BackMenu == null)
                    {
                        BaseActivity.AllowHandlingBackButton = true;
                        Activity.OnBackPressed();
                    }
                    else
                    {
                        BuildCannedMenu(menu.BackMenu);
                    }
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnDestroy()
        {
            BaseActivity.AllowHandlingBackButton = true;
            base.OnDestroy();
        }

        void OnItemClick(AdapterView.ItemClickEventArgs e)
        {
            CannedMenuItem clicked = menu[e.Position];
            // Only a negative SubMenuId closes this view before the selection is passed on. Other
            // items keep it open so the callback can show the next menu.
            if (clicked.SubMenuId < 0)
                Finish(); // send it!
            // Because menu is passed by ref, the plugin can replace the field itself. The
            // callback, when run, rebuilds the list from the menu it is given.
            msgPlugin.SelectCannedMenuItem(ref menu, clicked, (CannedMenu s) =>
            {
                //This allow BaseActivity to switch back to CannedMainView when hit Back button.
                BaseActivity.AllowHandlingBackButton = false;
                BuildCannedMenu(s);
            });
        }

        void BuildCannedMenu(CannedMenu newMenu)
        {
            menu = newMenu;
            adapter.Clear();
            // A new adapter is created rather than refilling the old one, so the list always shows
            // the new menu's own Items list.
            adapter = new CannedAdapter(Activity, Resource.Layout.CannedItemLayout, menu.Items);
            list.Adapter = adapter;
            adapter.NotifyDataSetChanged();
        }
    }
}
