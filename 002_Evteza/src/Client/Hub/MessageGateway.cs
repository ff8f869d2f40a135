using System;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Evteza.Client.Hub
{
	/// <summary>
	/// The hub between the app and its devices. Outgoing messages pass the out queue, are split
	/// when too long and go to their destination's transmit queue, which resends them until
	/// acknowledged. Incoming sentences are acknowledged, checked for repeats and dispatched.
	/// </summary>
	public class MessageGateway : IMessageGateway
	{
		private readonly IOutMessageQueue outQueue;
		private readonly TransmitManager transmitManager;
		private readonly IMessageChannel<SmdpOutMessage> deviceChannel;
		private readonly SmdpDuplicationChecker duplicationChecker;
		private readonly MultiPartMessageSplitter splitter;
		private readonly BoolState satelliteConnectivityState;

		/// <summary>
		/// Registers itself and its transmit manager, and becomes the entry of SmdpBase.Send. The
		/// device channels are taken from the registered IDeviceChannelManager.
		/// </summary>
		public MessageGateway(IOutMessageQueue outQueue)
		{
			this.outQueue = outQueue;
			deviceChannel = ServiceContainer.GetService<IDeviceChannelManager>();
			transmitManager = new TransmitManager(deviceChannel);
			duplicationChecker = new SmdpDuplicationChecker(DeviceKind.Server);
			splitter = new MultiPartMessageSplitter();
			satelliteConnectivityState = StateService.This.Find<BoolState>(RT.Trigger.SatelliteConnectivity);
			Dispatcher = Dispatch;
			RouteTo = Route;
			if (outQueue != null) outQueue.SetGateway(this);
			ServiceContainer.AddService<IMessageGateway, MessageGateway>(this);
			ServiceContainer.AddService<ITransmitManager, TransmitManager>(transmitManager);
			SmdpBase.GatewayEntry = SendMessage;
		}

		public Func<NmeaDataMessage, bool> Dispatcher { get; set; }

		public Func<SmdpOutMessage, bool> RouteTo { get; set; }

		public TransmitManager TransmitManager
		{
			get { return transmitManager; }
		}

		/// <summary>
		/// On a mobile device every message is first offered to this channel.
		/// </summary>
		public IMessageChannel<SmdpOutMessage> VirtualQube { get; set; }

		public bool IsMobile { get; set; }

		public void OnStart()
		{
			transmitManager.Start();
			if (outQueue == null) return;
			outQueue.Start();
			outQueue.Ready = true;
		}

		public void OnStop()
		{
			if (outQueue != null)
			{
				outQueue.Ready = false;
				outQueue.Stop();
			}
			transmitManager.Stop();
		}

		/// <summary>
		/// An SmdpOutMessage is sent, an SmdpMessage built here (a joined multi-part message) is
		/// dispatched, and an NMEA sentence is taken as received.
		/// </summary>
		public void SendMessage(object message)
		{
			var smdp = message as SmdpOutMessage;
			if (smdp != null)
			{
				if (outQueue != null)
				{
					outQueue.Enqueue(smdp);
					return;
				}
				if (smdp.GenerateWhenSend) SmdpBroker.Generate(smdp);
				ReceiveMessage(smdp);
				return;
			}
			var inbound = message as SmdpMessage;
			if (inbound != null)
			{
				SmdpParser.This.Parse(inbound);
				return;
			}
			var nmea = message as NmeaDataMessage;
			if (nmea != null) AcceptMessage(nmea);
		}

		/// <summary>
		/// Called from the out queue with a message ready to go.
		/// </summary>
		public void ReceiveMessage(SmdpOutMessage smdp)
		{
			try
			{
				if (RouteTo != null) RouteTo(smdp);
			}
			catch (Exception ex)
			{
				Logger.Error(this, ex);
			}
		}

		private bool Route(SmdpOutMessage smdp)
		{
			// On a mobile device the virtual Qube takes its own messages and marks them handled.
			if (IsMobile && VirtualQube != null && (VirtualQube.Send(smdp) || smdp.IsHandled))
				return true;
			// An acknowledgement is sent once and never waits for an answer.
			if (smdp.DirectPass)
				return deviceChannel != null && deviceChannel.Send(smdp);
			smdp = ZipBridge.Compress(smdp);
			if (smdp.IsOverSize)
				return splitter.Split(smdp, part => transmitManager[part.Destination].Send(part));
			return transmitManager[smdp.Destination].Send(smdp);
		}

		/// <summary>
		/// Entry for every sentence a device channel has read. An acknowledgement releases the
		/// message it answers; anything else goes to the Dispatcher.
		/// </summary>
		public void AcceptMessage(NmeaDataMessage n)
		{
			try
			{
				if (n.IsSmdp() && (n.IsSpecificPacket("A") || n.IsSpecificPacket("N")))
				{
					var ack = n.ToSmdp();
					ack.TryChangeInboundSatelliteMessage(satelliteConnectivityState.Value);
					transmitManager[ack.Source].Acknowledge(ack);
					return;
				}
				if (Dispatcher != null) Dispatcher(n);
			}
			catch (Exception ex)
			{
				Logger.Error(this, ex);
			}
		}

		/// <summary>
		/// Sentence handlers (multi-part, GPS) come first, keyed by the SMDP message type or by
		/// the first field of a plain NMEA sentence; an SMDP message they take is acknowledged.
		/// Other SMDP messages are parsed, and the acknowledgement carries the reason the handler
		/// left. A repeat of the last server message gets the last acknowledgement again and is
		/// not parsed twice.
		/// </summary>
		private bool Dispatch(NmeaDataMessage n)
		{
			var isSmdp = n.IsSmdp();
			if (NmeaDispatcher.This.Parse(isSmdp ? n.MsgType : n.GetField(0), n))
			{
				if (isSmdp) Acknowledge(n.Acknowledge());
				return true;
			}
			if (!isSmdp) return false;
			var smdp = ZipBridge.Decompress(n).ToSmdp();
			smdp.TryChangeInboundSatelliteMessage(satelliteConnectivityState.Value);
			var checkRepeat = smdp.Source == DeviceKind.Server;
			if (checkRepeat && duplicationChecker.Validate(smdp))
				return true;
			var handled = SmdpParser.This.Parse(smdp);
			var ack = smdp.Acknowledge();
			if (checkRepeat) duplicationChecker.LastAck = ack;
			Acknowledge(ack);
			return handled;
		}

		private void Acknowledge(SmdpOutMessage ack)
		{
			if (deviceChannel != null) deviceChannel.Send(ack);
		}
	}
}
