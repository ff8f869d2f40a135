/*
 * Wraps a TextMessage with its owning container, storage Id, icon state and short text. One
 * constructor takes a freshly received message. The other rebuilds an item from a stored
 * MessageAdo by re-parsing Body according to its message type. The State and ShortText setters
 * save changes back through the container's UpdateItem. FormatDate produces the compact time stamp
 * used for display.
 */
using Cyritro.Service.Messaging.Form;
using Evteza.Text.Smdp;
using System;
namespace Cyritro.Service.Messaging {

	public class MessageItem {
		const string TAG = "MessageItem";
		const bool D = false;
		public enum IconOption {
			Reply,
			New,
			Read
		};
		/// <summary>
		/// These codes are passed to UpdateItem, where MessageContainer saves the item regardless
		/// of the code.
		/// </summary>
		public const int STATE_CHANGE = 1;
		public const int SHORTTXT_CHANGE = 2;
		public const int TEXT_CHANG = 3;
		readonly TextMessage textMessage;
		readonly MessageContainer messageContainer;
		public bool IsInbox { get { return messageContainer.Name.Equals("Inbox"); } }

		public MessageItem(MessageContainer messageContainer, TextMessage textMsg) {
			this.messageContainer = messageContainer;
			shortText = string.Empty;
			this.textMessage = textMsg;
		}
		public MessageItem(MessageContainer messageContainer, MessageAdo msg) {
			this.messageContainer = messageContainer;
			Id = msg.Id;
			state = (MessageItem.IconOption) msg.State;
			var smdp = SmdpMessage.Parse(msg.Body, true);
			// Types other than T, GT and FI leave textMessage null, and the constructor stops
			// before the short text and form data are read.
			switch(smdp.MessageType) {
			case "T":
				textMessage = new TextMessage();
				break;
			case "GT":
				textMessage = new TextGotoMessage();
				break;
			case "FI":
				textMessage = new Cyritro.Service.Messaging.Form.FormTextMessage(true);
				break;
			default:
				break;
			}
			if(textMessage == null)
				return;
			textMessage.ParseMessage(smdp.MessageType, smdp);
			if(IsInbox)
				shortText = msg.ShortText;
			// For a form, the text comes from the stored Text column instead of the parsed body.
			// An inbox form whose definition is missing from FormStorage is marked
			// WaitForDefinition.
			if(IsForm) {
				if(IsInbox) {
					var formMsg = this.textMessage as FormTextMessage;
					var fBase = FormStorage.This.GetFormBase(formMsg.FormDefId);
					formMsg.WaitForDefinition = fBase == null;
				}
				textMessage.Text = msg.Text;
			}
		}
		long id = -1;
		public long Id {
			get { return id; }
			set { id = value; }
		}
		public bool IsGotoTextMessage { get { return (textMessage is TextGotoMessage); } }
		public bool IsForm { get { return (textMessage is FormTextMessage); } }
		public bool IsNew { get { return IconOption.New == State; } }
		public bool IsOutMessage { get { return messageContainer.Name == "Outbox"; } }

		/// <summary>
		/// Turns the 1-based MenuNumber into a 0-based index: 3 gives 2, while 0 or a negative
		/// value is returned as is.
		/// </summary>
		public int MenuId {
			get {
				var n = TextMessage.MenuNumber;
				if(n > 0) n--;
				return n;
			}
		}
		IconOption state = IconOption.New;
		public IconOption State {
			get { return state; }
			set {
				// Reply is final: once set, no further change is accepted. Outbox items never
				// become Read, and setting the same value does not save.
				if(state == value || state == IconOption.Reply)
					return;
				if(value == IconOption.Read && IsOutMessage)
					return;
				state = value;
				messageContainer.UpdateItem(this, STATE_CHANGE);
			}
		}
		public TextMessage TextMessage { get { return textMessage; } }
		public IRouteTo RouteTo { get { return textMessage; } }

		public override string ToString() {
			return textMessage.ToString();
		}
		public string ShortText {
			get { return shortText; }
			set {
				// Only a real change is saved.
				if(shortText != value) {
					shortText = value;
					messageContainer.UpdateItem(this, SHORTTXT_CHANGE);
				}
			}
		}

		string shortText = string.Empty;
		public string Content { get { return textMessage.Content; } }
		public bool IsPriorityRead { get { return textMessage.PriorityRead; } }
		public bool InOutbox { get { return messageContainer.Name == "Outbox"; } }

		public string LocalTimeString {
			get {
				return FormatDate(textMessage.LocalDateTime);
			}
		}
		/// <summary>
		/// n counts whole days between today and the date. For n &lt; 1 (today or a future date),
		/// it gives the short time. For n &lt; 7, it gives the weekday and the time. For another
		/// year, it gives the time and the short date with a two-digit year. Otherwise it gives the
		/// time and the month/day using a month number. With the invariant culture, a same-year
		/// date of March 4 at 14:05, more than six days back, gives "14:05 03/04".
		/// </summary>
		public string FormatDate(DateTime date) {
			var n = (int) (DateTime.Today - date.Date).TotalDays;
			if(n < 1) return date.ToString("t");
			if(n < 7) return string.Format("{0} {1}", date.ToString("ddd"), date.ToString("t"));
			if(DateTime.Today.Year != date.Year) {
				var info = System.Globalization.DateTimeFormatInfo.CurrentInfo;
				return string.Format("{0} {1}", date.ToString("t"), date.ToString(info.ShortDatePattern.Replace("yyyy", "yy")));
			} else {
				var info = System.Globalization.DateTimeFormatInfo.CurrentInfo;
				return string.Format("{0} {1}", date.ToString("t"),
					date.ToString(info.MonthDayPattern.Replace("MMMM", "MM").Replace(" ", info.DateSeparator)));
			}
		}
		public void Update() {
			messageContainer.UpdateItem(this, TEXT_CHANG);
		}
		public bool Checked { get; set; }
	}
}
