/*
 * Shows a message container's items in a list and handles selection for deletion. A tap is passed
 * to MultiMessageDeletion together with an action that opens the message view; a long press also
 * goes to it, and then the list redraws. The options menu switches between the standard items and
 * delete/cancel according to MessageDeletion.DeletingMode, and the title counts the selected
 * messages. Derived classes supply the container through InitializeContainer.
 */
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Cyritro.Service.Messaging;

namespace Cyritro.Presentation.Messaging
{
    /// <summary>
    /// Base for the inbox and sent lists: shows the container's messages, opens a tapped message
    /// and switches to multi-select deletion on a long press.
    /// </summary>
    public abstract class MessageListView : MessageBaseView, IMessageListView
    {
        /// <summary>
        /// Ids of the standard menu items that UpdateMenu toggles. If left empty, only delete and
        /// cancel are switched.
        /// </summary>
        protected int[] standardMenuIds = new int[0];
        /// <summary>
        /// The one standard item kept visible while deleting.
        /// </summary>
        protected int reservedMenuItemId;
        protected ListView list;
        protected MessageListAdapter adapter;

        private IMenu menu;

        public MessageListView(int viewId, string viewName) : base(viewId, viewName)
        {
        }

        public MessageContainer MessageContainer { get; private set; }

        public MultiMessageDeletion MessageDeletion { get; private set; }

        protected abstract MessageContainer InitializeContainer();

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The container must exist before OnCreateView builds the adapter from its Items;
            // Android calls OnCreate first.
            MessageContainer = InitializeContainer();
            MessageDeletion = new MultiMessageDeletion(this);
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.list_view, container, false);
            list = view.FindViewById<ListView>(Resource.Id.listview);
            list.ItemClick += (sender, e) =>
                MessageDeletion.OnItemClick(adapter[e.Position], () =>
                {
                    var bundle = new Bundle();
                    // Tells the message view whether the tapped message came from an Outbox.
                    bundle.PutBoolean("container", MessageContainer is Outbox);
                    jd.ShowView(MessageBasePlugin.MessageView, bundle);
                });
            list.ItemLongClick += (sender, e) =>
            {
                MessageDeletion.OnItemLongClick(adapter[e.Position]);
                Redraw();
            };
            UpdateFilterMessage();
            return view;
        }

        protected virtual void UpdateFilterMessage()
        {
            // A new adapter is made on each call, over the current MessageContainer.Items.
            adapter = new MessageListAdapter(Activity, Resource.Layout.message_item, MessageContainer.Items)
            {
                MessageListView = this
            };
            list.Adapter = adapter;
            adapter.NotifyDataSetChanged();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.msg_delete_menu, menu);
            this.menu = menu;
            // Passes the inverse of DeletingMode, so a menu rebuilt during deletion still shows
            // delete and cancel.
            UpdateMenu(!MessageDeletion.DeletingMode);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_msg_delete:
                    var items = MessageContainer.Items.Where(m => m.Checked).ToList();
                    // With no checked message nothing happens and deletion mode stays on.
                    // Otherwise EndDeleting is handed to the dialog as its callback.
                    if (items.Count > 0)
                        new MessageDeletingDialog(this, items).DeleteMessage(EndDeleting);
                    return true;
                case Resource.Id.menu_msg_cancel:
                    EndDeleting();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void EndDeleting()
        {
            MessageDeletion.Deselect();
            UpdateTitle(0);
            UpdateMenu(true);
            Redraw();
        }

        /// <summary>
        /// Shows the standard actions, or the delete and cancel actions while deleting; the
        /// reserved item stays in both.
        /// </summary>
        public void UpdateMenu(bool cancel = false)
        {
            // Before OnCreateOptionsMenu has run there is no menu, and the call does nothing.
            if (menu == null)
                return;
            foreach (var id in standardMenuIds)
            {
                var item = menu.FindItem(id);
                if (item != null)
                    item.SetVisible(cancel || id == reservedMenuItemId);
            }
            menu.FindItem(Resource.Id.menu_msg_delete)?.SetVisible(!cancel);
            menu.FindItem(Resource.Id.menu_msg_cancel)?.SetVisible(!cancel);
        }

        public void UpdateTitle(int selectedCount)
        {
            // Example: Name "Inbox" with 3 selected gives "Inbox (3)"; with 0 selected it gives
            // just the name.
            SetTitle(selectedCount > 0 ? string.Format("{0} ({1})", Name, selectedCount) : Name);
        }

        public virtual void Redraw()
        {
            if (adapter != null)
                adapter.NotifyDataSetChanged();
        }
    }
}
