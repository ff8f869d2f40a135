/*
 * Inbox screen built on the shared message list view. It shows the service's inbox, and its menu
 * can write a message, open the sent view or choose a filter. The sent-messages icon carries a
 * badge with the number of outbox items that are not in the Reply state. Filtering goes through
 * the messaging plugin, which calls back with the resulting item list. That callback replaces the
 * list adapter and sets the subtitle to the current filter description. On start the plugin's
 * stored filter option is applied again, and each redraw pushes a changed outbox count to the
 * badge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.Language;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation.Messaging
{
    public class MessageInboxView : MessageListView
    {
        public MessageInboxView() : base(MessageBasePlugin.InboxView, "Inbox")
        {
            standardMenuIds = new[] { Resource.Id.action_write, Resource.Id.action_filter, Resource.Id.action_sentMessage };
            // The filter action is the reserved item among the write, filter and sent actions
            // listed above.
            reservedMenuItemId = Resource.Id.action_filter;
		}

		protected override MessageContainer InitializeContainer()
		{
            // Here shall initialize the data list
            return msgService.Inbox;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
			Name = ServiceContainer.GetService<ILangStorage>().GetText("messages_title");
			SetTitle(Name);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Reapplies the filter stored on the plugin, so the list shows filtered items each
            // time the view starts.
            msgPlugin.FilterMessage(MessageBasePlugin.FilterOption, UpdateFilterMessage);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.msg_inbox_menu, menu);
            var menuItemOutbox = menu.FindItem(Resource.Id.action_sentMessage);
            var sendIconDrawable = menuItemOutbox.Icon as BitmapDrawable;
            // The badge drawable is static and is built only once, from the bitmap of the first
            // inflated sent icon. Later menus and later inbox instances reuse the same badge and
            // its count.
            if (sentDrawable == null)
            {
                sentDrawable = new BadgeImageDrawable(sendIconDrawable.Bitmap);
                sentDrawable.Count = SentMessageCount;
            }
            menuItemOutbox.SetIcon(sentDrawable);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            menu.SetGroupVisible(Resource.Id.groupFilter, false);
            base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.action_write:
                    msgPlugin.ShowCannedMenu();
                    return true;
                case Resource.Id.action_sentMessage:
                    jd.ShowView(MessageBasePlugin.OutboxView);
                    return true;
                default:
                    // Any other id is tried as a filter choice; ids that are not filter items fall
                    // through to the base handling.
                    if (FilterMessage(item.ItemId))
                        return true;

                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Maps a filter menu id to a filter option and runs the plugin filter with it. For ids
        /// that are not filter items it returns false without filtering, so the caller can pass
        /// them on.
        /// </summary>
        private bool FilterMessage(int id)
        {
            var option = MessageFilterOption.All;
            switch (id)
            {
                case Resource.Id.action_filter_read:
                    option = MessageFilterOption.Form;
                    break;
                case Resource.Id.action_filter_all:
                    option = MessageFilterOption.All;
                    break;
                case Resource.Id.action_filter_unread:
                    option = MessageFilterOption.Unread;
                    break;
                case Resource.Id.action_filter_priority:
                    option = MessageFilterOption.Priority;
                    break;
                default:
                    return false;
            }
            msgPlugin.FilterMessage(option, UpdateFilterMessage);
            return true;
        }

        /// <summary>
        /// Refresh hook from the base view: reruns the plugin filter with the stored option, passes
        /// true as an extra argument, and uses the list overload below as the callback.
        /// </summary>
        protected override void UpdateFilterMessage()
        {
            msgPlugin.FilterMessage(MessageBasePlugin.FilterOption, UpdateFilterMessage, true);
        }

        /// <summary>
        /// Callback for filtered results: builds a new adapter over the given items and links it
        /// back to this view, so rows can show deletion checkboxes and report selection changes.
        /// </summary>
        protected void UpdateFilterMessage(List<MessageItem> items)
        {
            adapter = new MessageListAdapter(Activity, Resource.Layout.message_item, items)
			{
				MessageListView = this
			};
			// The previous adapter is disposed and detached before the new one is set.
			if (list.Adapter != null)
			{
				list.Adapter.Dispose();
				list.Adapter = null;
			}
			list.Adapter = adapter;
			adapter.NotifyDataSetChanged();

			SetSubtitle(MessageBasePlugin.FilterOptionDescription);
        }

        public override void Redraw()
        {
            base.Redraw();
            UpdateUnSentMessageCount(SentMessageCount);
        }

        /// <summary>
        /// Touches the badge only when the count differs, and only then invalidates the options
        /// menu so it is rebuilt with the new icon; before the badge exists nothing happens.
        /// </summary>
        public void UpdateUnSentMessageCount(int count)
        {
            if (sentDrawable != null && sentDrawable.Count != count)
            {
                sentDrawable.Count = count;
                Activity.InvalidateOptionsMenu();
            }
		}

        public int SentMessageCount
        {
            get
            {
                // Counts outbox items in any state except Reply; five outbox items, two of them in
                // Reply, give 3.
                return msgService.Outbox.Items.Where(m => m.State != MessageItem.IconOption.Reply).Count();
            }
        }

        /// <summary>
        /// Static, so the badge and its count outlive any one inbox view.
        /// </summary>
        private static BadgeImageDrawable sentDrawable;
    }
}
