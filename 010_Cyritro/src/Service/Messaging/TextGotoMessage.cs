/*
 * A GT text message carrying date, time, time zone and position. ParseMessage accepts 12 or 14
 * fields, and reads the priority read and read receipt flags only when there are 14. A field that
 * fails to convert marks the message Invalid instead of throwing. GetBody writes the fields back
 * in their parsed order.
 */
using Evteza.Misc;
using Evteza.Text.Smdp;
using System;
namespace Cyritro.Service.Messaging {
	public class TextGotoMessage: TextMessage {
		private const int NumOfFields = 14;
		private string date;
		private string timeZone;

		public TextGotoMessage() {
			date = string.Empty;
			Valid = true;
		}
		public override string MsgType {
			get { return "GT"; }
		}
		/// <summary>
		/// Removes the dot, so "12.34567" gives 1234567. A string without a dot makes IndexOf
		/// return -1, and Remove then throws.
		/// </summary>
		public static int ConvertPosToInteger(string msgPos) {
			if(string.IsNullOrEmpty(msgPos))
				throw new ArgumentNullException();
			int idx = msgPos.IndexOf('.');
			return int.Parse(msgPos.Remove(idx, 1));
		}
		/// <summary>
		/// Truncates to a whole number and puts a dot five digits from the right, so 1234567 gives
		/// "12.34567". Values with fewer than five digits throw.
		/// </summary>
		public static string ConvertPosToString(double pos) {
			string str = ((long) pos).ToString("D");
			return str.Insert(str.Length - 5, ".");
		}

		public override void ParseMessage(string msgType, SmdpMessage smdp) {
			if(smdp == null)
				throw new ArgumentNullException();
			if(smdp.Count != NumOfFields && smdp.Count != 12) {
				smdp.Reason = SmdpMessage.AckReason.Invalid;
				return;
			}
			try {
				date = smdp[4];
				utc = smdp[5];
				// Utc is stored as "time date", which is the string Outbox matches against when a
				// sent notification arrives.
				Utc = string.Format("{0} {1}", utc, date);
				timeZone = smdp[6];
				Latitude = smdp[7].ToDouble();
				Longitude = smdp[8].ToDouble();
				// Empty numeric fields keep their existing values.
				if(smdp[9].Length > 0)
					refNumber = int.Parse(smdp[9]);
				if(smdp[10].Length > 0)
					menuNumber = int.Parse(smdp[10]);
				Text = smdp[11];
				if(smdp.Count == NumOfFields) {
					if(smdp[12].Length > 0)
						priorityRead = int.Parse(smdp[12]);
					if(smdp[13].Length > 0)
						readReceipt = int.Parse(smdp[13]);
				}
			} catch (Exception) {
				smdp.Reason = SmdpMessage.AckReason.Invalid;
			}
		}
		public override string ToString() {
			return GetBody();
		}
		public override string GetBody() {
			var pos = LangCode.Format("{0:F5},{1:F5}", Latitude, Longitude);
			return LangCode.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}",
									date, Time, timeZone, pos, refNumber, menuNumber, Evteza.Text.MessageHelper.Escape(Text),
									priorityRead, readReceipt);
		}
		public string Date 
		{
			get { return date; }
			set { date = value; }
		}
		/// <summary>
		/// Time reads and writes the utc field that ParseMessage fills from field 5.
		/// </summary>
		public string Time {
			get { return utc; }
			set { utc = value; }
		}
		public string TimeZone {
			get { return timeZone; }
			set { timeZone = value; }
		}
	}
}
