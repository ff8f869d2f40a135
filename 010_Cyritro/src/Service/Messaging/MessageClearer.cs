/*
 * Wires NMEA and SMDP dispatcher keys to handlers that empty the inbox or outbox, and to test
 * commands. FeatureTestingHandler reads fields 2 and 3 as option and suboption. Option 1 passes
 * the suboption to ClearMessages. Option 5 walks the canned menu tree from menu 0 and logs every
 * item; when the suboption is 1, it also writes the items to canned.txt. Every removal goes
 * through RemoveMessages, which works on a snapshot of the items and raises a bulk deletion popup
 * when the count changed.
 */
using Cyritro.Service.Messaging.Form;
using System.Linq;
using Evteza.Text;
using Evteza.Text.Smdp;
namespace Cyritro.Service.Messaging {
	using System.Text;
	using System.Collections.Generic;
	using System;
	using System.IO;
	using Evteza.Diagnostics;
	public class MessageClearer {
		readonly MessageService msgService;
		List<CannedMenuItem> subMenu;
		public MessageClearer(MessageService msgService) {
			this.msgService = msgService;
			NmeaDispatcher.This["MT"].Handler +=
					FeatureTestingHandler;
			NmeaDispatcher.This["MT.1.5"].Handler += (id, smdp) => ClearMessages(5);
			SmdpDispatcher.This["SM.1.4"].Handler += (id, smdp) => ClearInboxHandler();
			SmdpDispatcher.This["SM.1.80"].Handler += (id, smdp) => ClearOnboxHandler();
		}
		/// <summary>
		/// NewCount is captured before removal, so the NewCount popup fires only when the removal
		/// changed the number of new messages. When removingAction is given, it decides per item
		/// instead of the default removal.
		/// </summary>
		private void ClearInboxHandler(bool all = true, Action<MessageItem> removingAction = null) {
			var inbox = msgService.Inbox;
			var nCount = inbox.NewCount;
			RemoveMessages(inbox, all, removingAction);
			if(nCount != inbox.NewCount) {
				msgService.PopupService.Popup<Inbox>(MessagePopupEvents.NewCount, inbox);
			}
		}
		private void ClearOnboxHandler(bool all = true) {
			RemoveMessages(msgService.Outbox, all);
		}
		public void FeatureTestingHandler(string msgType, NmeaDataMessage nmea) {
			// At least four fields are needed, because the suboption is read from index 3.
			if(nmea.Count < 4)
				return;
			var opt = nmea.GetInt(2);
			var subopt = nmea.GetInt(3);

			switch(opt) {
				case 1:
					ClearMessages(subopt);
					break;
				case 5:
					bool save = (subopt == 1);
					StringBuilder sb = null;
					if(save)
						sb = new StringBuilder();
					// Sub-menu ids act as a queue. Each menu shown appends the sub-menus it points
					// to, and the loop takes ids from the front until none are left.
					var subMenuIndex = new List<int>();
					ShowCannedMenus(0, subMenuIndex, sb);
					while(subMenuIndex.Count > 0) {
						int idx = subMenuIndex[0];
						subMenuIndex.RemoveAt(0);
						ShowCannedMenus(idx, subMenuIndex, sb);
					}
					if(save)
						File.WriteAllText(RuntimeEnvironment.This.GetConfigFilePath("canned.txt"),
												sb.ToString());
					break;
			}
		}
		void ShowCannedMenus(int idx, List<int> subMenuIndex, StringBuilder sb) {
			msgService.GetCannedMenu(idx).ForEach(m => {
				if(m.SubMenuId >= 0)
					subMenuIndex.Add(m.SubMenuId);
				var menuText = m.ToString();
				Logger.Debug("CannedMenu", menuText);
				if(sb != null)
					sb.AppendLine(menuText);
			});
		}
		/// <summary>
		/// Opcode 1 clears the inbox and 2 clears the outbox. Opcode 3 sets the first inbox item's
		/// short text, and 4 deletes the last inbox item. Opcode 5 removes only inbox messages
		/// whose RefNumber is -1, which MessageHandler sets for source "3". Any other value does
		/// nothing.
		/// </summary>
		protected void ClearMessages(int opcode) {
			switch(opcode) {
				case 1:
					ClearInboxHandler();
					break;
				case 2:
					RemoveMessages(msgService.Outbox, true);
					break;
				case 3:
					if(msgService.Inbox.Count > 0)
						msgService.Inbox[0].ShortText = "Today";
					break;
				case 4:
					if(msgService.Inbox.Count > 0) {
						var m = msgService.Inbox[msgService.Inbox.Count - 1];
						msgService.DeleteMessage(m, "Delete");
					}
					break;
				case 5:
					ClearInboxHandler(true, (m) => {
						if(m.TextMessage.RefNumber == -1)
							msgService.Inbox.Remove(m);
					});
					break;
			}
		}
		private void RemoveMessages(MessageContainer listContainer, bool all, Action<MessageItem> removingAction = null) {
			var count = listContainer.Count;
			if(count == 0)
				return;
			msgService.Inbox.BeginUpdate();
			// The ToList copy lets Remove change the container during the loop. With all true
			// every item is removed; with all false, form messages are kept.
			listContainer.Items.ToList().ForEach(m => {
				if(removingAction != null)
					removingAction(m);
				else if(!m.IsForm | all)
					listContainer.Remove(m);
			});
			msgService.Inbox.EndUpdate();
			// The deletion popup is flagged as an outbox deletion when the container's name is
			// "Outbox".
			if(count != listContainer.Count) {
				msgService.PopupService.Popup<MessageDeletion>(MessagePopupEvents.AfterDeleteMessage,
					new MessageDeletion(listContainer.Name.Equals("Outbox")) { IsBulk = true });
			}
		}
	}
}
