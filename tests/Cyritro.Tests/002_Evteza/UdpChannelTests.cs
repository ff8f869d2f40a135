/*
 * Sends an app message to a fake device over loopback UDP and acks it back, covering the full loop
 * through UdpMessageService, DeviceChannelManager, MessageGateway and NmeaDataScanner. Incoming
 * datagrams go to the scanner, which tags them as UDP before the gateway matches the ack, fires
 * Delivered and empties the Qube transmit queue.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Net;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	[Collection("Evteza")]
	public class UdpChannelTests
	{
		[Fact]
		public void AppMessage_GoesOutOverUdpAndItsAckComesBack()
		{
			using (new GatewayScope())
			using (var device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				// The receive timeout makes a lost message fail the test instead of blocking it.
				device.Client.ReceiveTimeout = 5000;
				var devicePort = ((IPEndPoint)device.Client.LocalEndPoint).Port;
				// The scanner is declared first because the UDP callback captures it, while the
				// scanner itself needs the gateway that is made later.
				NmeaDataScanner scanner = null;
				var udp = new UdpMessageService(new IPEndPoint(IPAddress.Loopback, 0), (ip, data) => scanner.Receive(ip, data, data.Length));
				udp.SetEndPoint("127.0.0.1", devicePort);
				var manager = new DeviceChannelManager();
				manager[RT.Channel.UDP] = udp;
				manager.SelectedChannel = udp;
				ServiceContainer.AddService<IDeviceChannelManager>(manager);
				var gateway = new MessageGateway(new OutMessageQueue());
				scanner = new NmeaDataScanner(n => { n.ChannelId = RT.Channel.UDP; gateway.AcceptMessage(n); });
				gateway.OnStart();
				udp.Start();
				try
				{
					var delivered = false;
					var smdp = SmdpBroker.ToDevice(3, 1, "T").Format("hello");
					smdp.Delivered = m => delivered = true;

					smdp.Send();

					var from = new IPEndPoint(IPAddress.Any, 0);
					var received = SmdpMessage.Parse(Encoding.UTF8.GetString(device.Receive(ref from)));
					Assert.True(received.Success);
					Assert.Equal("hello", received[4]);
					var ack = received.Acknowledge().Packet;
					device.Send(ack, ack.Length, from);

					Assert.True(Sentences.WaitFor(() => delivered));
					Assert.Equal(0, gateway.TransmitManager[DeviceKind.Qube].Count);
				}
				finally
				{
					udp.Stop();
					gateway.OnStop();
				}
			}
		}
	}
}
