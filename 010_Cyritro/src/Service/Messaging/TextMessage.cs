/*
 * Text message that is read from and written to comma-separated SMDP parts, with the fix flag and
 * coordinates inherited from GpsPosition. ParseMessage reads the values from part 4 onward in the
 * same order that GetBody writes them.
 */
using System;
using Evteza;
using Evteza.Misc;
using Evteza.Text;
using Evteza.Text.Smdp;
namespace Cyritro.Service.Messaging {
	/// <summary>
	/// Text message "T": utc ("HHmmss ddMMyy"), ref number, menu number, priority read, read
	/// receipt, fix flag, latitude, longitude, text.
	/// </summary>
	public class TextMessage : GpsPosition, IRouteTo, ISmdpHandler, IMessageHandler<SmdpMessage> {
		const int NumOfFields = 13;

		/// <summary>
		/// Offset from UTC used to show the message time; the app may replace it.
		/// </summary>
		public static Func<TimeSpan> RetrieveTimeZone = delegate { return DateTime.Now - DateTime.UtcNow; };

		protected string utc;
		protected int refNumber;
		protected int menuNumber;
		protected int priorityRead;
		protected int readReceipt;
		string text = string.Empty;

		public TextMessage() {
			// A new message is stamped with the current UTC time in the layout that the utc field
			// uses.
			utc = Clock.UtcNow.ToString("HHmmss ddMMyy");
		}
		public TextMessage(string text) : this() {
			Text = text;
		}
		public virtual string MsgType {
			get { return "T"; }
		}
		public string Utc {
			get { return utc; }
			set { utc = value; }
		}
		public string TimeText {
			// TimeText is the first six characters. DateText skips the space at index 6 and needs
			// at least 13 characters; with fewer it is empty.
			get { return utc.Length >= 6 ? utc.Substring(0, 6) : utc; }
		}
		public string DateText {
			get { return utc.Length >= 13 ? utc.Substring(7, 6) : string.Empty; }
		}
		public DateTime LocalDateTime {
			// The stored utc text is turned into a DateTime through GetUtc and then shifted by the
			// RetrieveTimeZone offset.
			get { return DateTime.UtcNow.GetUtc(utc) + RetrieveTimeZone(); }
		}
		public int RefNumber {
			get { return refNumber; }
			set { refNumber = value; }
		}
		public int MenuNumber {
			get { return menuNumber; }
			set { menuNumber = value; }
		}
		public bool PriorityRead {
			get { return priorityRead != 0; }
		}
		public bool ReadReceipt {
			get { return readReceipt != 0; }
		}
		public string Text {
			get { return text; }
			set { text = value ?? string.Empty; }
		}
		public string Content {
			get { return Text; }
			set { Text = value; }
		}

		public virtual void ParseMessage(string msgType, SmdpMessage smdp) {
			if(smdp.Count < NumOfFields) {
				smdp.Reason = SmdpMessage.AckReason.InvalidContext;
				return;
			}
			try {
				utc = smdp[4];
				// An empty numeric part leaves the earlier value, which is 0 on a new message.
				if(smdp[5].Length > 0)
					refNumber = smdp.GetInt(5);
				if(smdp[6].Length > 0)
					menuNumber = smdp.GetInt(6);
				if(smdp[7].Length > 0)
					priorityRead = smdp.GetInt(7);
				if(smdp[8].Length > 0)
					readReceipt = smdp.GetInt(8);
				Valid = smdp.GetBool(9);
				// Coordinates are read only when the fix flag is set; otherwise Latitude and
				// Longitude keep their earlier values.
				if(Valid) {
					Latitude = NumericHelper.ToDouble(smdp[10]);
					Longitude = NumericHelper.ToDouble(smdp[11]);
				}
				Text = smdp[12];
			} catch(Exception) {
				smdp.Reason = SmdpMessage.AckReason.InvalidContext;
			}
		}
		public virtual string GetBody() {
			// Nine values are written in parse order: the fix as 1 or 0 and each coordinate with
			// five decimals, so 12.3456789 is written as 12.34568.
			return LangCode.Format("{0},{1},{2},{3},{4},{5},{6:F5},{7:F5},{8}",
				utc, refNumber, menuNumber, priorityRead, readReceipt, Valid ? 1 : 0,
				Latitude, Longitude, MessageHelper.Escape(Text));
		}
		public override string ToString() {
			return GetBody();
		}
	}
}
