/*
 * Registers ParseMessage for SMDP types T, GT and M. Each message is parsed into a typed object.
 * On success, T and GT messages go to the inbox and M messages to canned storage. SM.1.8 empties
 * canned storage. The storage is fetched from the service container on first use and reused after
 * that.
 */
using Evteza.Misc;
using Evteza.Text.Smdp;
using System;
using System.Collections.Generic;
using Evteza;
using Evteza.Text;
namespace Cyritro.Service.Messaging {
	class MessageHandler: ISmdpHandler, IMessageHandler<SmdpMessage> {
		readonly Inbox inbox;
		readonly MessageService msgService;
		ICannedStorage cannedStorage;

		internal MessageHandler(MessageService msgService) {
			this.msgService = msgService;
			this.inbox = msgService.Inbox;
			SmdpDispatcher.This.Add("T", ParseMessage);
			SmdpDispatcher.This.Add("GT", ParseMessage);
			SmdpDispatcher.This.Add("M", ParseMessage);

			  // Supplemental features
			SmdpDispatcher.This["SM.1.8"].Handler += (id, smdp) => ClearCannedHandler();	// Clear canned message
		}
		public void ParseMessage(string msgType, SmdpMessage smdp) {
			int option = 0;
			ISmdpHandler smdpHandle = null;

			// The option value picks where a parsed message is stored. Unknown types leave
			// smdpHandle null and are ignored.
			switch(msgType) {
				case "T":
					smdpHandle = new TextMessage();
					break;
				case "GT":
					smdpHandle = new TextGotoMessage();
					option = 1;
					break;
				case "M":
					smdpHandle = new CannedMessage(true);
					option = 2;
					break;
			}
			if(smdpHandle != null) {
				((IMessageHandler<SmdpMessage>) smdpHandle).ParseMessage(msgType, smdp);
				if(smdp.Success) {
					switch(option) {
						case 0:
							var textMsg = (TextMessage) smdpHandle;
							// Messages from source "3" get RefNumber -1, which lets ClearMessages
							// opcode 5 select them for removal.
							if("3".Equals(smdp.Source))
								textMsg.RefNumber = -1;
							inbox.AddTextMessage(textMsg);
							break;
						case 1:
							inbox.AddTextMessage((TextMessage) smdpHandle);
							break;
						case 2:
							CannedStorage.Save(smdpHandle as CannedMenuItem);
							break;
					}
				}
			}
		}
		internal List<CannedMenuItem> GetCannedMenu(int idx) {
			return CannedStorage.GetMenu(idx);
		}

		void ClearCannedHandler() {
			int count = CannedStorage.Count;
			CannedStorage.RemoveAll();
			// The popup fires only if there was something to delete.
			if(count > 0)
				msgService.PopupService.Popup<MessageDeletion>(MessagePopupEvents.AfterDeleteMessage,
					new MessageDeletion() { IsBulk = true, DeletionType = BulkClearType.Canned });
		}
		ICannedStorage CannedStorage {
			get {
				if(cannedStorage == null)
					cannedStorage = ServiceContainer.GetService<ICannedStorage>();
				return cannedStorage;
			}
		}
	}
}
