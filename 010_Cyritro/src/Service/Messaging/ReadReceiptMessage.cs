/*
 * A read receipt of type RR that carries a text message's RefNumber. ToString writes the ref, date
 * and time, then either "1" with latitude and longitude to five decimals, or three empty fields
 * when the position is not Valid.
 */
using System.Text;
namespace Cyritro.Service.Messaging {
	public class ReadReceiptMessage : TextMessage {
		const int NumOfFields = 10;
		public ReadReceiptMessage() {
		}
		public ReadReceiptMessage(TextMessage textmsg) {
			refNumber = textmsg.RefNumber;
		}
		public override string MsgType {
			get { return "RR"; }
		}
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append(refNumber).Append(',').
				Append(DateText).Append(',').
				Append(TimeText).Append(',');
			if(Valid)
				sb.Append("1,").Append(Latitude.ToString("F5")).
					Append(',').Append(Longitude.ToString("F5"));
			else
				sb.Append(",,");
			return sb.ToString();
		}
	}
}
