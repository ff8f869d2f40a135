/*
 * Wraps large outgoing SMDP messages into a compressed type "d" message and turns received "d"
 * messages back into ordinary scanned messages. ZipBridge applies either step only while its
 * Enabled switch is on.
 */
using System;
using Evteza.Text.Smdp;
using System.Text;
using Evteza.Diagnostics;
using Evteza.Net;
using System.IO;

namespace Evteza.Text.Smdp
{
	/// <summary>
	/// Assume nmea already read...
	/// </summary>
	public static class MessageCompression
	{
		private const int MaxSizeToZip = 700;

		public static bool TestMode { get; set; }

		//* Make an instance of uncompressed data from a compressed source
		public static NmeaDataMessage Decompress(this NmeaDataMessage nmea)
		{
			if (!"d".Equals(nmea.MsgType)) return nmea;

			// AVL,SRC,SEQ,TYPE,DTP,data
			var dtp = nmea.GetField(4);
			var data = CompressionHelper.Decompress(nmea.GetBinField(5));
			// The first three header fields are kept, and the original type from field 4 takes the
			// place of "d".
			var packet = SmdpBinary.BuildPacket(Encoding.UTF8.GetString(nmea.Raw, nmea.Offsets[0], nmea.Offsets[3] - 1) + string.Format(",{0}", dtp), data);
			var text = Encoding.UTF8.GetString(packet);
			Logger.Debug("unzip", text);
			// Rescanning the rebuilt packet gives a normal message; the buffer has 200 bytes to
			// spare beyond the packet.
			var n = new NmeaDataScanner(packet.Length + 200);
			n.Receive(nmea.Tag, packet, packet.Length);
			n.ChannelId = nmea.ChannelId;
			return n;
		}

		//! Make compressed packet from non-compressed packet
		public static SmdpOutMessage Compress(this SmdpOutMessage smdp, int size = MaxSizeToZip)
		{
			// '|' binds tighter than '&&', so the message must be longer than size (700 by
			// default) and must either go to the server or be sent with TestMode on.
			if ((smdp.Destination == DeviceKind.Server) | TestMode && smdp.Length > size)
			{
				var body = MessageHelper.GetBody(smdp.Packet, false);
				var oldMsg = smdp;
				smdp = SmdpExtension.Create(smdp.Destination, smdp.Source, "d");//do not use method,'SmdpMessage.Create(smdp)‘ to prevent a connected link
				smdp.AvlId = oldMsg.AvlId;
				smdp.Sequence = oldMsg.Sequence;
				smdp.Delivered = oldMsg.Delivered;
				body = CompressionHelper.Compress(body);
				// Escaping after compression keeps reserved bytes such as '*', '$' and ',' out of
				// the binary body.
				body = MessageHelper.Escape(body);

				var header = smdp.GetHeader() + string.Format(",{0}", oldMsg.MessageType);
				SmdpBinary.Build(smdp, header, body);
				return smdp;
			}
			return smdp;
		}
	}

	public static class ZipBridge
	{
		private static bool enabled;

		public static bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public static SmdpOutMessage Compress(SmdpOutMessage smdp)
		{
			if (enabled)
			{
				return MessageCompression.Compress(smdp);
			}
			return smdp;
		}

		public static NmeaDataMessage Decompress(NmeaDataMessage n)
		{
			if (enabled)
			{
				try
				{
					return MessageCompression.Decompress(n);
				}
				catch
				{
					n.Error = -10; //-10은 Decompress 실패
					return n;
				}
			}
			return n;
		}
	}
}
