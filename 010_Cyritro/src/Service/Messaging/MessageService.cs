/*
 * Owns the inbox and outbox and carries out sending, replying, deleting and map actions for
 * messages. Outgoing text goes through AsyncTextMessageSender with a callback that runs before the
 * send. The callback applies the selected canned item, updates the message being replied to, and
 * files the text in the outbox with a delivery hook. Start loads form storage and both boxes.
 * ReplyMessage, the inbox's SelectedCannedItem and the stored go-to item are shared state that
 * these methods read and reset.
 */
using System.Collections.Generic;
using Evteza;
using Evteza.Text;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using Evteza.Threading;
using Cyritro.Service.NavAPI;
using Cyritro.Language;
using Cyritro.Service.Messaging.Form;
using Evteza.Misc;

namespace Cyritro.Service.Messaging
{
	public class MessageDeletion
	{
		/// <summary>
		/// The outbox flag picks which box a single deletion refers to; the parameterless
		/// constructor leaves both properties at their defaults.
		/// </summary>
		public MessageDeletion(bool isOutbox)
		{
			IsBulk = false;
			DeletionType = BulkClearType.Inbox;
			if (isOutbox)
				DeletionType = BulkClearType.Outbox;
		}

		public MessageDeletion()
		{
			
		}

		public BulkClearType DeletionType { get; set; }

		public bool IsBulk { get; set; }
	}

	public class MessageService : IMessageService, IService
	{
		private const string TAG = "MessageService";
		private const bool D = true;

		private readonly Inbox inbox;
		private readonly Outbox outbox;
		private readonly MessageHandler textMessageHandler;
		private readonly MessageClearer messageClearer;
		private INavigation navigation;
		private MessageItem gotoMessageItem;
		private FormMessageHandler formMessageHandler;

		public Inbox Inbox
		{
			get {return this.inbox;}
		}

		public Outbox Outbox
		{
			get {return this.outbox;}
		}

		public IPopupService PopupService {get;private set;}
		
		/// <summary>
		/// Resolved from the service container on first use and cached afterwards.
		/// </summary>
		public INavigation Navigation {
			get {
				if (navigation == null)
			    	navigation = ServiceContainer.GetService<INavigation>();
				return navigation;
			}
		}

		public string Name 
		{
			get { return MessageService.TAG;}
		}

		public MessageService()
		{
			PopupService = ServiceContainer.GetService<IPopupService>();
			this.inbox = new Inbox(this);
			this.outbox = new Outbox(this);
			messageClearer = new MessageClearer(this);
			textMessageHandler = new MessageHandler (this);
		}

		public int GetCountPriorityMessages(ref MessageItem firstPriMsg)
		{
			firstPriMsg = null;
			int count=0;
			if (this.inbox.Count == 0)
			{
				return 0;
			}
			// Walks from the last item to the first, so firstPriMsg ends up as the highest-index
			// match; only items that are still New and flagged IsPriorityRead are counted.
			for (int i = this.inbox.Count-1; i >= 0; i--)
			{
				MessageItem msgItem = inbox[i];
				if (msgItem.IsPriorityRead && msgItem.State == MessageItem.IconOption.New)
				{
					if (count == 0)
					{
						firstPriMsg = msgItem;
					}
					count++;
				}
			}
			return count;
		}

		public void SendMessage(string text,bool toOutBox = true)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			var textMessage = new TextMessage(text);
			this.SendMessage (textMessage, toOutBox);
		}

		void SendMessage (TextMessage textMessage, bool toOutBox)
		{
			// A reply takes its reference and menu numbers from the message being replied to.
			bool reply = null != this.ReplyMessage;
			if (reply)
			{
				TextMessage orgTextMsg = this.ReplyMessage.TextMessage;
				textMessage.RefNumber = orgTextMsg.RefNumber;
				textMessage.MenuNumber = orgTextMsg.MenuNumber;
			}

			// The callback runs before the message is sent, so the outbox entry and delivery hook
			// already exist when the send happens.
			AsyncTextMessageSender.Send(textMessage, (smdp) => {
				var canned = this.Inbox.SelectedCannedItem;
				if (canned != null)
				{
					smdp.SatelliteEnabled = canned.SatelliteEnabled;
				}

				if (reply)
				{
					this.ReplyMessage.State = MessageItem.IconOption.Reply;
					var inbox = this.inbox;
					if (canned != null)
					{
						// A canned deletion answer removes the original from the inbox; any other
						// canned answer copies its short text onto the original.
						if (canned.IsDeletion)
						{
							inbox.Remove(this.ReplyMessage);
						}
						else {
							this.ReplyMessage.ShortText=canned.ShortText;
						}
					}

				}

				if (toOutBox) {
					this.PreSendTextMessage(smdp, textMessage);
				}
				// Cleared after every send so a later free-text message does not reuse the canned
				// item's satellite flag.
				this.Inbox.SelectedCannedItem = null;
			});

		}

		public void SendForm(TextMessage textMessage)
		{
			this.SendMessage(textMessage, true);
		}

		void PreSendTextMessage(SmdpOutMessage smdp, TextMessage textMessage)
		{
			MessageItem item = outbox.AddTextMessage(textMessage);
			// The outbox item is marked as replied, and the popup fires, only once delivery is
			// acknowledged.
			smdp.Delivered = ack => NotifySentMessage(item);
		}

		public void NotifySentMessage(MessageItem item)
		{
			item.State = MessageItem.IconOption.Reply;
			this.PopupService.Popup<MessageItem>(MessagePopupEvents.AfterSentMessage, item);
		}

		public void DeleteMessage(MessageItem item, string content)
		{
			// The popup is raised before removal, with the box taken from the item's InOutbox
			// flag.
			this.PopupService.Popup<MessageDeletion>(MessagePopupEvents.AfterDeleteMessage, new MessageDeletion(item.InOutbox));
			if (item.InOutbox)
			{
				this.outbox.Remove(item);
				return;
			}

			this.inbox.Remove(item);

			TextMessage textMessage = item.TextMessage;
			// Delete corresponding reply in outbox.
			this.outbox.DeleteReplies(textMessage.RefNumber);

			// With a reference number of -1 nothing is reported to the server; otherwise content
			// is sent with the original reference and menu numbers.
			if (textMessage.RefNumber == -1)
			{
				return;
			}

			// Report the deletion to the server.
			var textMsgToBeSend = new TextMessage(content);
			textMsgToBeSend.MenuNumber = textMessage.MenuNumber;
			textMsgToBeSend.RefNumber = textMessage.RefNumber;
			AsyncTextMessageSender.Send(textMsgToBeSend);
		}

		public void ShowMap(MessageItem msgItem, bool go)
		{
			// A go request without an item reuses the item stored by an earlier show-only call;
			// for example, ShowMap(item, false) stores item, then ShowMap(null, true) navigates to
			// it.
			var singleMode = go && msgItem == null;
			if (singleMode)
			{
				if (gotoMessageItem == null) 
				{
					// wrong click.
					return;
				}

				// LAUNCH MAP - from "Go to map" icon
				msgItem = gotoMessageItem;
			}
			else if (msgItem == null)
			{
				// A canned or new form has no message to show.
				return;
			}

			TextMessage orgTextMsg = msgItem.TextMessage;
			Navigation.OnPrepareJob(orgTextMsg, go);

			// If navigation declines to show the map, neither the item's state nor the stored item
			// changes.
			if (!this.Navigation.ShowMap(orgTextMsg, go))
				return;

			// Going marks the message replied, sends the localized job-accepted text with its
			// reference and menu numbers, and clears the stored item.
			if (go)
			{
				msgItem.State = MessageItem.IconOption.Reply;
				var text = ServiceContainer.GetService<ILangStorage>().GetText("message_job_accepted_message");
				var textMsg = new TextMessage();
				textMsg.Content = text;
				textMsg.RefNumber = orgTextMsg.RefNumber;
				textMsg.MenuNumber = orgTextMsg.MenuNumber;
				AsyncTextMessageSender.Send(textMsg);
				gotoMessageItem = null;

			}
			else {
				gotoMessageItem = msgItem;
			}


		}

		public void Start()
		{
			Logger.Debug(MessageService.TAG, new object[] { "Load messages" });
			// Form storage is initialized before the form handler is created and before the boxes
			// are loaded.
			FormStorage.This.Initialize();
			formMessageHandler = new FormMessageHandler();
			this.Inbox.Load();
			this.Outbox.Load();
		}

		public void Stop()
		{
			Logger.Debug(MessageService.TAG, new object[] { "Save messages" });
		}

		public int Order {
			get { return  300; }
		}
		
		public int NewCount {
			get {return this.inbox.NewCount;}
		}

		public MessageItem ReplyMessage {get;set;}
		
		internal List<CannedMenuItem> GetCannedMenu(int idx)
		{
			return textMessageHandler.GetCannedMenu(idx);
		}
	}
}
