/*
 * Internal outgoing header with text and a read-only byte packet.
 */
# region

using Evteza.Diagnostics;

# endregion

namespace Evteza.Text.Smdp {
	internal interface ISmdpOutMessage : ISmdpHeader {
		string Text { get; set; }
		byte[] Packet { get; }
	}
}
