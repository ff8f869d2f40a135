using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Evteza.Client.Hub
{
	/// <summary>
	/// The device channels by channel id, one of them selected. A message goes out on the channel
	/// it came in on when that one is known, else on the selected channel.
	/// </summary>
	public class DeviceChannelManager : IDeviceChannelManager
	{
		private readonly List<SmdpDeviceChannel> channels = new List<SmdpDeviceChannel>();

		/// <summary>
		/// Runs before each SMDP message is handed to its channel.
		/// </summary>
		public Action<SmdpDeviceChannel, SmdpOutMessage> BeforeSend { get; set; }

		public SmdpDeviceChannel this[int channelId]
		{
			get
			{
				lock (channels)
					return channels.FirstOrDefault(c => c.Channel == channelId);
			}
			set
			{
				lock (channels)
				{
					channels.RemoveAll(c => c.Channel == channelId);
					if (value == null) return;
					value.Channel = channelId;
					channels.Add(value);
				}
			}
		}

		public List<SmdpDeviceChannel> Channels
		{
			get { return channels; }
		}

		public SmdpDeviceChannel SelectedChannel { get; set; }

		public SmdpDeviceChannel SelectChannel(string name)
		{
			SmdpDeviceChannel channel;
			lock (channels)
				channel = channels.FirstOrDefault(c => c.Name == name);
			if (channel != null) SelectedChannel = channel;
			return channel;
		}

		public SmdpDeviceChannel SelectChannel(int cid)
		{
			var channel = this[cid];
			if (channel != null) SelectedChannel = channel;
			return channel;
		}

		public bool ContainsChannel(int channelId)
		{
			return this[channelId] != null;
		}

		/// <summary>
		/// Nothing is sent while SmdpMessage.AllowSending is off; the caller's queue keeps the
		/// message.
		/// </summary>
		public bool Send(SmdpOutMessage smdp)
		{
			var channel = (smdp.ChannelId != 0 ? this[smdp.ChannelId] : null) ?? SelectedChannel;
			if (channel == null || !SmdpMessage.AllowSending)
				return false;
			if (BeforeSend != null) BeforeSend(channel, smdp);
			smdp.State = SmdpState.Sending;
			var sent = false;
			try
			{
				sent = channel.Send(smdp);
			}
			catch (Exception ex)
			{
				Logger.Error(this, ex);
			}
			smdp.State = sent ? SmdpState.Sent : SmdpState.Queued;
			return sent;
		}

		public bool Send(string message)
		{
			return Send(Encoding.UTF8.GetBytes(message));
		}

		public bool Send(byte[] packet)
		{
			var channel = SelectedChannel as IMessageChannel<byte[]>;
			return channel != null && channel.Send(packet);
		}
	}
}
