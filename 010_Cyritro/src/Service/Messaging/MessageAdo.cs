/*
 * A plain record of a message's stored fields. IsNew is true only while Id equals -1.
 */
namespace Cyritro.Service.Messaging {
	public class MessageAdo {
		public long Id { get; set; }
		public string Body { get; set; }
		public int State { get; set; }
		public string ShortText { get; set; }
		public string Text { get; set; }
		public bool IsNew {
			get { return Id == -1; }
		}
	}
}
