/*
 * The outbox container registers SentAfter for outgoing T, GT and FI notifications. SentAfter
 * tells the message service about each New-state item whose Utc equals the notification's time
 * stamp. DeleteReplies removes every outbox message with the given RefNumber.
 */
using System.Linq;
using Evteza.Text;
using Evteza.Text.Smdp;
using System;
namespace Cyritro.Service.Messaging {
	public class Outbox : MessageContainer {
		readonly MessageService msgService;
		public Outbox(MessageService msgService) : base("Outbox") {
			this.msgService = msgService;
			SmdpOutNotificationDispatcher.This.Add("T",
									new System.Action<string, SmdpOutMessage>(SentAfter));
			SmdpOutNotificationDispatcher.This.Add("GT",
									new System.Action<string, SmdpOutMessage>(SentAfter));
			SmdpOutNotificationDispatcher.This.Add("FI",
									new System.Action<string, SmdpOutMessage>(SentAfter));
		}
		public void DeleteReplies(int refNumber) {
			msgService.Outbox.Items.Where(
				m => m.TextMessage.RefNumber == refNumber).ToList().ForEach(
				i => Remove(i));
		}
		private void SentAfter(string key, SmdpOutMessage smdp) {
			string source = GetTimeStamp(smdp);
			// The ToList copy keeps the loop independent of changes made while notifying.
			foreach(var m in Items.Where(m => m.State == MessageItem.IconOption.New).ToList())
				if(m.TextMessage.Utc.Equals(source))
					msgService.NotifySentMessage(m);
		}
		/// <summary>
		/// T and FI take the fifth comma field. GT joins the sixth (time) and fifth (date) fields
		/// as "time date", the same form TextGotoMessage stores in Utc. Any other type throws
		/// FormatException.
		/// </summary>
		private string GetTimeStamp(SmdpOutMessage smdp) {
			switch(smdp.MessageType) {
				case "T":
				case "FI":
					return smdp.Text.Split(new[] { ',' }, 6)[4];
				case "GT":
					var s = smdp.Text.Split(new[] { ',' }, 7);
					var date = s[4];
					var time = s[5];
					return string.Format("{0} {1}", time, date);
			}
			throw new FormatException("wrong format");
		}
	}
}
