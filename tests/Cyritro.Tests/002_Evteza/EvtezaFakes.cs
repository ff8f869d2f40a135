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
	/// <summary>
	/// The Evteza registries (services, states, dispatchers, gateway entry) are process-wide, so
	/// these tests run one at a time.
	/// </summary>
	[CollectionDefinition("Evteza", DisableParallelization = true)]
	public class EvtezaCollection
	{
	}

	/// <summary>
	/// A device channel that keeps what it is asked to send.
	/// </summary>
	class RecordingChannel : SmdpBinaryDeviceChannel
	{
		public readonly List<string> Sent = new List<string>();

		public RecordingChannel(int channel) : base(channel) { }

		public override bool IsAlive { get { return true; } }

		public override string Name { get { return "Recording"; } }

		public override bool Send(byte[] packet)
		{
			lock (Sent) Sent.Add(Encoding.UTF8.GetString(packet));
			return true;
		}

		public int Count { get { lock (Sent) return Sent.Count; } }

		public string this[int i] { get { lock (Sent) return Sent[i]; } }

		/// <summary>
		/// What went to one device; other tests' late sends may reach the server queue.
		/// </summary>
		public List<string> SentTo(string destination)
		{
			lock (Sent) return Sent.Where(t => t.StartsWith("$" + destination + ",")).ToList();
		}

		public List<SmdpMessage> Acks()
		{
			lock (Sent) return Sent.Select(t => SmdpMessage.Parse(t)).Where(m => m.IsAckedMessage).ToList();
		}
	}

	class AlwaysRetry : IRetryService
	{
		public bool Test(string deviceId, int delay) { return true; }

		public void Reset(string deviceId) { }
	}

	/// <summary>
	/// Gives a test a gateway of its own: no stored queue from other tests, and the services and
	/// the gateway entry it replaces come back afterwards.
	/// </summary>
	class GatewayScope : IDisposable
	{
		readonly IQueueStorage storage = ServiceContainer.GetService<IQueueStorage>();
		readonly IDeviceChannelManager channels = ServiceContainer.GetService<IDeviceChannelManager>();
		readonly IMessageGateway gateway = ServiceContainer.GetService<IMessageGateway>();
		readonly Action<object> entry = SmdpBase.GatewayEntry;

		public GatewayScope()
		{
			ServiceContainer.AddService<IQueueStorage>(null);
			SmdpMessage.AllowSending = true;
		}

		public void Dispose()
		{
			ServiceContainer.AddService(storage);
			ServiceContainer.AddService(channels);
			ServiceContainer.AddService(gateway);
			SmdpBase.GatewayEntry = entry;
		}
	}

	static class Sentences
	{
		/// <summary>
		/// "$body*HH\r\n" with the sum the devices use.
		/// </summary>
		public static byte[] Of(string body)
		{
			return Encoding.UTF8.GetBytes(MessageHelper.ToNmeaMessage("{0}", body));
		}

		public static List<NmeaDataMessage> Scan(params byte[][] chunks)
		{
			var found = new List<NmeaDataMessage>();
			var scanner = new NmeaDataScanner(found.Add);
			foreach (var chunk in chunks)
				scanner.Receive("test", chunk, chunk.Length);
			return found;
		}

		public static bool WaitFor(Func<bool> condition, int ms = 5000)
		{
			var end = DateTime.UtcNow.AddMilliseconds(ms);
			while (!condition())
			{
				if (DateTime.UtcNow > end) return false;
				Thread.Sleep(20);
			}
			return true;
		}
	}
}
