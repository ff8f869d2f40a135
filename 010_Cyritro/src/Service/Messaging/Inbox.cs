/*
 * Keeps the count of new inbox messages in step with additions, removals, read-state changes and
 * clearing. Each change raises a NewCount popup through the owning MessageService. BeginUpdate and
 * EndUpdate hold back those popups during a batch and raise at most one at the end. Reading a
 * message that asks for a read receipt sends the receipt to the server.
 */
using System.Collections.Generic;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Service.Messaging.Form;

namespace Cyritro.Service.Messaging
{
	public class Inbox : MessageContainer
	{
		/// <summary>
		/// Entry of the protobuf MessageContainer's inbox list; it carries no fields of its own.
		/// </summary>
		[ProtoBuf.ProtoContract]
		public class InboxItem
		{
		}

		private MessageService msgService;
		private int newCount;
		private bool frozen;
		private int lastNewCount;
		public int NewCount {
			get { return newCount;}
			set {
				newCount = value;
				// initialized comes from the base container; no popup fires before it is set or
				// while a batch is frozen.
				if (initialized && !frozen)
				{
					msgService.PopupService.Popup<Inbox>(MessagePopupEvents.NewCount, this);
				}
			}
		}

		public CannedMenuItem SelectedCannedItem {get;set;}

		public Inbox(MessageService msgService) : base("Inbox")
		{
			this.msgService = msgService;
		}

		public void BeginUpdate()
		{
			frozen = true;
			// Example: with a count of 2 at BeginUpdate, adding three new items leads EndUpdate to
			// see 5 and raise one popup instead of three.
			lastNewCount = NewCount;
		}

		public void EndUpdate()
		{
			frozen = false;
			if (lastNewCount != NewCount)
			{
				msgService.PopupService.Popup<Inbox>(MessagePopupEvents.NewCount, this);
			}
		}

		public override void Add(MessageItem item)
		{
			base.Add(item);
			if (item.IsNew)
			{
				this.NewCount = this.NewCount+1;
			}
		}

		public override void Insert(int index, MessageItem item)
		{
			base.Insert(index, item);
			if (item.IsNew)
			{
				NewCount=NewCount+1;
			}
		}

		public override void Remove(MessageItem item)
		{
			base.Remove(item);
			if (item.IsNew)
			{
				NewCount=NewCount-1;
			}
		}

		public override MessageItem AddTextMessage(TextMessage textMsg)
		{
			MessageItem ret =  base.AddTextMessage(textMsg);
			msgService.PopupService.Popup<TextMessage>(MessagePopupEvents.NewMsg, textMsg);
			return ret;
		}

		public override void UpdateItem(MessageItem messageItem, int changeState)
		{
			// Only a change of kind 1 that leaves the item Read lowers the count and may send a
			// read receipt.
			if (changeState == 1 && messageItem.State == MessageItem.IconOption.Read)
			{
				--NewCount;
				TextMessage orgTxtMsg = messageItem.TextMessage;
				if (orgTxtMsg.ReadReceipt)
				{
					AsyncTextMessageSender.Send(new ReadReceiptMessage(orgTxtMsg));
				}
			}
			base.UpdateItem(messageItem, changeState);
		}

		public override void RemoveAll()
		{
			base.RemoveAll ();
			this.NewCount = 0;
		}
	}
}
