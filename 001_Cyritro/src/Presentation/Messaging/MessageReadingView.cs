/*
 * Reading screen for one message. It takes the selected item from the inbox or outbox chosen by
 * the "container" argument, marks it read and shows its date and text. For inbox messages it also
 * lists outbox messages with the same reference number as replies. The menu offers delete and
 * reply, and for goto messages it adds map preview and navigation. A receiver for the NewMsg
 * broadcast swaps in the newest inbox item if it is still new; this is how the plugin's
 * ShowMessage refreshes a reading view that is already open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.Language;
using Cyritro.Presentation;
using Cyritro.Theme;
using Evteza;
using Cyritro.Service.Messaging;
using System.Text;
using Android.Content.PM;

namespace Cyritro.Presentation.Messaging
{
    public class MessageReadingView : MessageBaseView
	{
        MessageContainer messageList;
		TextView promptText, dateText, textView;
		ListView replyListView;
		private MessageItem item;
		bool isOutbox;
		bool isAlertMsg;
		private MessageListAdapter adapter = null;

		public MessageReadingView() : base(MessageBasePlugin.MessageView, "Message")
		{
            IsTopLevel = false;
			// Clears any reply target left by an earlier reading view; ReplyMessage sets it again
			// before the canned message view opens.
			msgService.ReplyMessage = null;
            intentReceiver = new UpdateReceiver(this);
		}

		/// <summary>
		/// Filter for intentReceiver that accepts only the NewMsg action.
		/// </summary>
		protected override IntentFilter RegisterFilter 
		{ 
			get
			{
				IntentFilter filter = new IntentFilter();
                filter.AddAction(MessagePopupEvents.NewMsg);
				return filter;
			}
		}
		
        /// <summary>
        /// Runs on each NewMsg broadcast. It takes the first inbox item and continues only if that
        /// item is still New. It then makes the item the shown one, marks it read and refills the
        /// text fields, always with the read prompt. The reply list is cleared rather than rebuilt,
        /// so replies to the earlier message disappear.
        /// </summary>
        void UpdateNewMessage()
		{
			MessageItem nextItem = inbox[0];
            if (nextItem.State != MessageItem.IconOption.New) return;
            item = nextItem;
            isAlertMsg = item.TextMessage.RefNumber.Equals(-1);
			item.State = MessageItem.IconOption.Read;
            string prompt = Activity.GetString(Resource.String.messages_read);
            promptText.Text = prompt;
			dateText.Text = item.LocalTimeString;
			textView.Text = item.Content;
			textView.SetTextColor(ThemeUtils.This.ColorTable.NormalTextColor);

			if (adapter != null)
			{
				adapter.List.Clear();
				adapter.NotifyDataSetChanged();
            }
        }

		public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
			HasOptionsMenu = true;
			SetTitle(Name);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.message_reading, container, false);
            bool hasContainer = false;
			// Without arguments, or without a selected item, the fragment finishes and returns the
			// inflated layout unfilled.
			if (GetMessageContainer())
			{
				item = messageList.SelectedItem;
				hasContainer = (item != null);
			}

            if(!hasContainer) 
            {
				Finish();
				return view;
			}

            // A reference number of -1 marks the item as an alert here, which hides the reply list
            // and the reply action.
            isAlertMsg = item.TextMessage.RefNumber.Equals(-1);
            item.State = MessageItem.IconOption.Read;
			textView = view.FindViewById<TextView>(Resource.Id.messagePrompt);
			textView.MovementMethod = new Android.Text.Method.ScrollingMovementMethod();
            replyListView = view.FindViewById<ListView>(Resource.Id.lvMessage);
			dateText = view.FindViewById<TextView>(Resource.Id.tv_msgDate);
            promptText = view.FindViewById<TextView>(Resource.Id.tv_prompt);

			string prompt = Activity.GetString((isOutbox) ? Resource.String.messages_sent : Resource.String.messages_read);
            promptText.Text = prompt;
            dateText.Text = item.LocalTimeString;
            textView.Text = item.Content;
			textView.SetTextColor(ThemeUtils.This.ColorTable.NormalTextColor);
			var replyItemList = GetReplyList(item.TextMessage.RefNumber);
			// The reply section stays only for an inbox message that is not an alert and has at
			// least one matching outbox item. GetReplyList returns null rather than an empty list.
			if (!((replyItemList != null) && !isOutbox) || isAlertMsg)
            {
                view.FindViewById<View>(Resource.Id.lvMessage_tag).Visibility = ViewStates.Gone;
            }
            else
            {
				adapter = new MessageListAdapter(Activity, Resource.Layout.message_item, replyItemList);
				replyListView.Adapter = adapter;
            }
			return view;
        }

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate(Resource.Menu.msg_reading_menu, menu);
            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Hides the filter group. Reply is shown only for inbox messages that are not alerts, and
        /// go and preview only for goto messages that are not outgoing; the base method is not
        /// called.
        /// </summary>
        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            menu.SetGroupVisible(Resource.Id.groupFilter, false);
            for (int i = 0; i < menu.Size(); i++)
			{
				IMenuItem menuItem = menu.GetItem(i);
				int id = menuItem.ItemId;
				switch (id)
				{
					case Resource.Id.action_reply:
						menuItem.SetVisible(!isOutbox && !isAlertMsg);
						break;
					case Resource.Id.action_go:
					case Resource.Id.action_preview:
						menuItem.SetVisible(item.IsGotoTextMessage && !item.IsOutMessage);
						break;
					default:
						break;
				}
			}
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.action_delete_message:
                    (new MessageDeletingDialog(this, this.item)).DeleteMessage();
					return true;
				case Resource.Id.action_reply:
                    ReplyMessage();
					return true;
				case Resource.Id.action_preview:
                    ShowMap(false);
					return true;
				case Resource.Id.action_go:
                    ShowMap(true);
                    return true;
			}
			return base.OnOptionsItemSelected(item);
		}

        /// <summary>
        /// The go flag chooses navigation over preview; nothing happens when the item has no text
        /// message.
        /// </summary>
        private void ShowMap(bool go)
        {
			var message = item.TextMessage;
			if (message != null)
				msgService.ShowMap(item, go);
		}

        /// <summary>
        /// Stores the reply target on the service before the canned message view is shown.
        /// </summary>
        private void ReplyMessage()
        {
			msgService.ReplyMessage = item;
			jd.ShowView(MessageBasePlugin.CannedMessageView);
		}

        /// <summary>
        /// Reads the container flag from the arguments: true selects the outbox, and false or
        /// absent selects the inbox. Returns false only when there are no arguments.
        /// </summary>
        bool GetMessageContainer()
		{
			Bundle bundle = Arguments;
			if (bundle != null)
			{
				isOutbox = bundle.GetBoolean("container", false);
				if (isOutbox) messageList = msgService.Outbox;
				else messageList = msgService.Inbox;
				
                return true;
			}
			return false;
		}

		/// <summary>
		/// Replies are outbox items that share the reference number; refNumber 7 collects every
		/// outbox item with RefNumber 7. In the outbox view, or when nothing matches, it returns
		/// null.
		/// </summary>
		List<MessageItem> GetReplyList(int refNumber)
		{
			if (!isOutbox)
			{
				var replyMessageList = msgService.Outbox.Items.Where(m => m.TextMessage.RefNumber == refNumber).ToList();

				if (replyMessageList.Count > 0)
				{
					return replyMessageList;
				}
			}
			return null;
		}
    
		/// <summary>
		/// Receiver that forwards each broadcast it gets to the owning view's UpdateNewMessage.
		/// </summary>
		public class UpdateReceiver : BroadcastReceiver
		{
			MessageReadingView view;
            public UpdateReceiver(MessageReadingView view)
            {
                this.view = view;
            }
			public override void OnReceive(Context context, Intent intent)
			{
				view.UpdateNewMessage();
			}
		}
	} // end of class
}
