/*
 * String header fields plus a Text body; TransmitQueue matches acknowledgements on Sequence.
 */
namespace Evteza.Text.Smdp {
	public interface ISmdpHeader {

		string Destination { get; set; }

		string Source { get; set; }

		string Sequence { get; set; }

		string MessageType { get; set; }
	}

	public interface ISmdpMessage : ISmdpHeader {
		string Text { get; set; }
	}

}
