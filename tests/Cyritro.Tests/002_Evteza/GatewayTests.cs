/*
 * Checks how the MessageGateway sends, resends, acknowledges and dispatches SMDP and NMEA traffic.
 * Its outgoing side is a RecordingChannel registered as channel 40 and selected, and its incoming
 * side is an NmeaDataScanner feeding AcceptMessage. The scope field is initialized before the
 * constructor body runs, so it captures the services the constructor replaces and restores them in
 * Dispose. AlwaysRetry lets every resend through. Because xUnit builds a new instance per test,
 * each test gets a fresh channel and a started gateway, which Dispose stops before restoring the
 * scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.EvtezaTests
{
	[Collection("Evteza")]
	public class GatewayTests : IDisposable
	{
		readonly RecordingChannel channel = new RecordingChannel(40);
		readonly DeviceChannelManager manager = new DeviceChannelManager();
		readonly MessageGateway gateway;
		readonly NmeaDataScanner fromDevice;

		/// <summary>
		/// Field initializers run before the constructor body, so this captures the previous queue
		/// storage, channel manager and gateway before they are replaced.
		/// </summary>
		readonly GatewayScope scope = new GatewayScope();

		public GatewayTests()
		{
			manager[40] = channel;
			manager.SelectedChannel = channel;
			ServiceContainer.AddService<IDeviceChannelManager>(manager);
			ServiceContainer.AddService<IRetryService>(new AlwaysRetry());
			gateway = new MessageGateway(null);
			// The gateway is started before the scanner begins feeding it.
			gateway.OnStart();
			fromDevice = new NmeaDataScanner(gateway.AcceptMessage);
		}

		public void Dispose()
		{
			// The gateway is stopped before the services are restored, so nothing it sends later
			// reaches the restored ones.
			gateway.OnStop();
			ServiceContainer.AddService<IRetryService>(null);
			scope.Dispose();
		}

		void Receive(byte[] sentence)
		{
			fromDevice.Receive("test", sentence, sentence.Length);
		}

		[Fact]
		public void Message_IsResentUntilAcknowledged()
		{
			SmdpOutMessage delivered = null;
			var smdp = SmdpBroker.ToDevice(3, 1, "T").Format("hello");
			smdp.Delivered = m => delivered = m;
			// Counts only the sends whose text is identical to this message's, so acknowledgements
			// in the log are not counted.
			Func<int> sent = () => { lock (channel.Sent) return channel.Sent.Count(t => t == smdp.Text); };

			smdp.Send();

			var retries = StateService.This.Find<IntState>(RT.Trigger.MsgRetryTotal);
			// Waits up to five seconds for at least two sends of the same text and one counted
			// retry.
			Assert.True(Sentences.WaitFor(() => sent() >= 2 && retries.Value >= 1));
			Assert.Null(delivered);

			Receive(SmdpMessage.Parse(smdp.Text).Acknowledge().Packet);

			Assert.Same(smdp, delivered);
			Assert.Equal(0, gateway.TransmitManager[DeviceKind.Qube].Count);
			var count = sent();
			// Waits past the resend interval to show that no further copy goes out once the
			// message is acknowledged.
			Thread.Sleep(1500);
			Assert.Equal(count, sent());
			Assert.Equal(0, retries.Value);
		}

		[Fact]
		public void Acknowledge_ForAnotherSequenceKeepsTheMessage()
		{
			var smdp = SmdpBroker.ToDevice(3, 1, "T").Format("hello");
			smdp.Send();

			// Example: if the message has sequence 5, "1,3,6,A" acknowledges 6 and leaves the
			// message queued.
			Receive(Sentences.Of("1,3," + (smdp.SequenceNumber + 1) + ",A"));

			Assert.Equal(1, gateway.TransmitManager[DeviceKind.Qube].Count);
			Receive(Sentences.Of("1,3," + smdp.SequenceNumber + ",A"));
			Assert.Equal(0, gateway.TransmitManager[DeviceKind.Qube].Count);
		}

		[Fact]
		public void Messages_GoOutOneAtATimeInOrder()
		{
			var first = SmdpBroker.ToDevice(3, 1, "T").Format("first");
			var second = SmdpBroker.ToDevice(3, 1, "T").Format("second");
			first.Send();
			second.Send();

			// Until the first message is acknowledged, every sentence sent to device 3 is the
			// first message.
			Assert.All(channel.SentTo("3"), t => Assert.Equal(first.Text, t));
			Receive(SmdpMessage.Parse(first.Text).Acknowledge().Packet);

			Assert.Equal(second.Text, channel.SentTo("3").Last());
		}

		[Fact]
		public void SatelliteLink_CarriesOnlySatelliteMessagesAndFallsBackToCellular()
		{
			var satellite = StateService.This.Find<BoolState>(RT.Trigger.SatelliteConnectivity);
			// Converts every outgoing message while the satellite state is on.
			manager.BeforeSend = (c, m) => { if (satellite.Value) m.ConvertToSatelliteMessage(); };
			satellite.Value = true;
			try
			{
				var viaSatellite = SmdpBroker.ToServer("T").Format("sat");
				viaSatellite.SatelliteEnabled = true;
				var cellular = SmdpBroker.ToServer("T").Format("cell");
				cellular.Send();
				viaSatellite.Send();

				// Only the satellite-enabled message goes out over the satellite link, as a "$8,"
				// sentence; the cellular one waits.
				Assert.Equal(1, channel.Count);
				Assert.StartsWith("$8,", channel[0]);
				Assert.True(SmdpMessage.Parse(channel[0]).Success);

				satellite.Value = false;

				Assert.Equal(cellular.Text, channel[channel.Count - 1]);
				Receive(SmdpMessage.Parse(cellular.Text).Acknowledge().Packet);
				var resent = SmdpMessage.Parse(channel[channel.Count - 1]);
				Assert.True(resent.Success);
				// After the fallback, the satellite message goes out again to destination 0 with
				// its original sequence and body.
				Assert.Equal(new[] { "0", viaSatellite.Sequence, "sat" }, new[] { resent.Destination, resent.Sequence, resent[4] });
			}
			finally
			{
				satellite.Value = false;
			}
		}

		[Fact]
		public void ServerMessage_IsAcknowledgedAndARepeatIsNotHandledTwice()
		{
			var handled = new List<string>();
			SmdpDispatcher.This.Add("ZD", (k, m) => handled.Add(m[4]));

			Receive(Sentences.Of("1,0,42,ZD,x"));
			Receive(Sentences.Of("1,0,42,ZD,x"));
			Receive(Sentences.Of("1,0,43,ZD,y"));

			Assert.Equal(new[] { "x", "y" }, handled);
			var acks = channel.Acks();
			// Every copy is acknowledged, the repeat included, even though the handler ran only
			// twice.
			Assert.Equal(new[] { "42", "42", "43" }, acks.Select(a => a.Sequence));
			Assert.All(acks, a => Assert.Equal("A", a.MessageType));
			Assert.All(acks, a => Assert.Equal("0", a.Destination));
		}

		[Fact]
		public void GpsSentence_GoesToItsHandlerUnacknowledged()
		{
			var handled = new List<string>();
			NmeaDispatcher.This.Add("GPZZZ", (k, n) => handled.Add(n.GetField(1)));

			Receive(Sentences.Of("GPZZZ,123519,A"));

			Assert.Equal(new[] { "123519" }, handled);
			// NMEA position sentences get no acknowledgement.
			Assert.Empty(channel.Acks());
		}

		[Fact]
		public void HandlerReason_GoesBackAsNak()
		{
			SmdpDispatcher.This.Add("ZN", (k, m) => m.Reason = SmdpMessage.AckReason.InvalidParameter);

			Receive(Sentences.Of("1,3,9,ZN,x"));

			var nak = Assert.Single(channel.Acks());
			// Source and destination are swapped from the incoming "1,3", and InvalidParameter is
			// sent as reason "3" after the N.
			Assert.Equal(new[] { "3", "1", "9", "N", "3" }, nak.Fields);
		}

		[Fact]
		public void SplitMessage_PartsFollowTheirAcks()
		{
			// 3000 characters go out as three MP parts, field 4 holding the part number; each part
			// follows only the acknowledgement of the one before.
			var smdp = SmdpBroker.ToDevice(3, 1, "T").Format(new string('x', 3000));
			smdp.Send();

			for (var part = 1; part <= 3; part++)
			{
				var sent = SmdpMessage.Parse(channel.SentTo("3").Last());
				Assert.Equal("MP", sent.MessageType);
				Assert.Equal(part.ToString(), sent[4]);
				Receive(sent.Acknowledge().Packet);
			}
			Assert.Equal(0, gateway.TransmitManager[DeviceKind.Qube].Count);
		}
	}
}
