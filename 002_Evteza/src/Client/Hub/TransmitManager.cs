using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Evteza.Client.Hub
{
	/// <summary>
	/// One transmit queue per destination device. Once retry is enabled, a timer offers each
	/// queue a resend every second; the server queue also follows the satellite link.
	/// </summary>
	public class TransmitManager : ITransmitManager
	{
		public const int RetryPeriod = 1000;

		private readonly Dictionary<string, TransmitQueue> queues = new Dictionary<string, TransmitQueue>();
		private readonly IMessageChannel<SmdpOutMessage> deviceChannel;
		private Timer retryTimer;
		private readonly IntState retryTotal = StateService.This.Find<IntState>(RT.Trigger.MsgRetryTotal);

		public TransmitManager(IMessageChannel<SmdpOutMessage> deviceChannel)
		{
			this.deviceChannel = deviceChannel;
		}

		public bool Blocked { get; set; }

		public bool ManualBlock { get; set; }

		public bool RetryDebug { get; set; }

		/// <summary>
		/// Looked up on each use, as the service may be registered after the gateway is built.
		/// </summary>
		public IRetryService RetryService
		{
			get { return ServiceContainer.GetService<IRetryService>(); }
		}

		public IQueueStorage QueueStorage
		{
			get { return ServiceContainer.GetService<IQueueStorage>(); }
		}

		/// <summary>
		/// Seconds, the unit of the retry intervals.
		/// </summary>
		public long RetryTimeClock
		{
			get { return DateTimeHelper.GetTimeSecs(DateTime.UtcNow); }
		}

		public TransmitQueue this[string key]
		{
			get
			{
				lock (queues)
				{
					TransmitQueue queue;
					if (!queues.TryGetValue(key, out queue))
					{
						queue = key == DeviceKind.Server
							? new TransmitQueue2(this, key, deviceChannel)
							: new TransmitQueue(this, key, deviceChannel);
						queues[key] = queue;
					}
					return queue;
				}
			}
		}

		/// <summary>
		/// Stores the message so it outlives a restart; a satellite message is stored under
		/// device type 8.
		/// </summary>
		public void SaveOutgoingMessage(SmdpOutMessage smdp)
		{
			var storage = QueueStorage;
			if (storage == null) return;
			var destination = smdp.Destination;
			smdp.TrySaveSatelliteMessageIntoTable();
			storage.Add(smdp);
			smdp.Destination = destination;
		}

		/// <summary>
		/// Puts a stored packet back in its destination's queue; after the last one the retry
		/// starts.
		/// </summary>
		public void AddOutMessage(OutQueueAdo m, bool last)
		{
			var header = Encoding.UTF8.GetString(m.Packet).TrimStart('$').Split(new[] { ',', '*' }, 5);
			var smdp = new SmdpOutMessage(Address(header[0]), Address(header[1]), header[3])
			{
				Sequence = header[2],
				Packet = m.Packet,
				MsgId = m.Id
			};
			smdp.TryLoadSatelliteMessageFromTable(m.DevType);
			this[smdp.Destination].Enqueue(new QueueElement(smdp));
			if (last) EnableRetry();
		}

		private static string Address(string route)
		{
			var i = route.LastIndexOf('/');
			return i < 0 ? route : route.Substring(i + 1);
		}

		public void NotifySentMessage(SmdpOutMessage smdp)
		{
			SmdpOutNotificationDispatcher.This.Parse(smdp.MessageType, smdp);
		}

		public void EnableRetry()
		{
			lock (queues)
			{
				if (retryTimer == null)
					retryTimer = new Timer(_ => RetryAll(), null, RetryPeriod, RetryPeriod);
			}
		}

		private void RetryAll()
		{
			List<TransmitQueue> all;
			lock (queues)
				all = queues.Values.ToList();
			foreach (var queue in all)
			{
				try
				{
					queue.Retry();
				}
				catch (Exception ex)
				{
					Logger.Error(this, ex);
				}
			}
			retryTotal.Value = all.Sum(queue => queue.Retries);
		}

		/// <summary>
		/// Loads the stored messages back into their queues.
		/// </summary>
		public void Start()
		{
			var storage = QueueStorage;
			if (storage != null) storage.Load(this);
		}

		public void Stop()
		{
			lock (queues)
			{
				if (retryTimer != null) retryTimer.Dispose();
				retryTimer = null;
			}
		}
	}
}
