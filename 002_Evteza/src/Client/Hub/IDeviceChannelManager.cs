/*
 * Channel manager contract that is itself a message channel: it indexes, lists and selects
 * numbered device channels by name or id, and sends raw strings or byte packets.
 */
# region

using System.Collections.Generic;
using Evteza.Text;
using Evteza.Text.Smdp;

# endregion

namespace Evteza.Client.Hub {
	public interface IDeviceChannelManager : IMessageChannel<SmdpOutMessage> {
		SmdpDeviceChannel this[int channelId] { get; set; }

		List<SmdpDeviceChannel> Channels { get; }

		SmdpDeviceChannel SelectedChannel { get; set; }
			
		SmdpDeviceChannel SelectChannel (string name);

		SmdpDeviceChannel SelectChannel (int cid);

		bool ContainsChannel (int channelId);

		bool Send (string message);

		bool Send (byte[] packet);
	}
}
