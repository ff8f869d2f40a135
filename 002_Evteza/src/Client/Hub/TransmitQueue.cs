/*
 * Holds one device's outgoing messages in a bounded list queue and sends them one at a time over a
 * device channel, resending the head until an acknowledgement with a matching sequence arrives.
 * Send saves and enqueues, then calls Retry. Retry takes the head through GetQueuedElement, marks
 * it in flight and forwards it. Acknowledge completes the in-flight item, removes it from the
 * queue and storage, and calls Retry for the next.
 */
using System;
using System.Linq;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Diagnostics;

namespace Evteza.Client.Hub {
	public class TransmitQueue : ListQueue<QueueElement>, IMessageChannel<SmdpOutMessage> {
		private const int MaxMessageQueueSize = 5000;

		public virtual int Count {
			get {
				return base.Count;
			}
		}

		public string DevId {
			get {
				return devId;
			}
		}
			
		protected QueueElement sendingItem;

		/// <summary>
		/// How often the message in flight was sent again.
		/// </summary>
		internal int Retries {
			get {
				var item = sendingItem;
				// Count rises once per send in Retry, so a message sent three times has Count 3
				// and reports 2 retries; nothing in flight gives 0.
				return item != null ? Math.Max(0, item.Count - 1) : 0;
			}
		}
		protected readonly TransmitManager transmitManager;

        private readonly IMessageChannel<SmdpOutMessage> deviceChannel;
        private readonly string devId;
				
		public TransmitQueue (TransmitManager transmitManager, string deviceId, IMessageChannel<SmdpOutMessage> deviceChannelManager) {
            devId = deviceId;
			this.transmitManager = transmitManager;
			deviceChannel = deviceChannelManager;
			peekTime = DateTime.Now;
		}
		
		/// <summary>
		/// Returns true even when Retry holds the message back because the manager is blocked or
		/// the previous send is too recent.
		/// </summary>
		public bool Send(SmdpOutMessage smdp) {
			transmitManager.SaveOutgoingMessage(smdp);

			Enqueue(new QueueElement(smdp));

			transmitManager.EnableRetry();

			Retry();

			return true;
		}

		DateTime peekTime;

		public override QueueElement Peek () {
			peekTime = DateTime.Now;
			return base.Peek ();
		}
			
		public override void Enqueue (QueueElement item) {
            // With 5000 queued, one element is taken off the front before the new one goes in,
            // keeping the count at 5000.
            while (MaxMessageQueueSize <= base.Count) {
                // Recently, we found too many messages in queue that not sent. We put a max value 
                // to the queue.
                base.Dequeue();
            }

            try {
                base.Enqueue (item);
            } catch (Exception e) {
                Logger.Error (this, e);
            }
		}
		
		public override QueueElement Dequeue () {
            try {
                // On an empty queue or any error this logs and returns null instead of throwing.
                var elem = base.Dequeue();
                Purge(elem.Smdp);
                return elem;
            } catch (Exception e) {
                Logger.Error (this, e);
            }
            return null;
		}

		protected void Purge (SmdpOutMessage smdp) {
			// Messages with MsgId -1 are skipped here; Retry saves such messages when it resends
			// them.
			if (smdp.MsgId != -1) {
				if (transmitManager.RetryDebug) {
					Logger.Debug (this, string.Format ("Remove the smdp from the DB, MsgId:{0}, $" + smdp.GetHeader (), smdp.MsgId));
				}
				transmitManager.QueueStorage.Remove (smdp.MsgId);
			}
		}

        internal void ResetRetry() {
            if (transmitManager.RetryService != null) {
                transmitManager.RetryService.Reset(devId);
            }
        }

		public void Acknowledge (SmdpMessage ack) {
			bool isNak = ack.IsSpecificMessage ("N");

			// A NAK whose field 4 is "2" is ignored entirely: retry counter, in-flight item and
			// queue stay as they are.
			if (isNak && ack [4] == "2") {
				return;
			}

			if (transmitManager.RetryService != null) {
				transmitManager.RetryService.Reset (devId);
			}

			string ack_seq = ack.Sequence;

			if (sendingItem != null) {
				string seq = sendingItem.Smdp.Sequence;
				// A sequence different from the in-flight message's changes nothing further,
				// though the retry counter was already reset above.
				if (!ack_seq.Equals (seq)) {
					return;
				}

                // WIN-6166* When message get ACK, invoke delivered immediately.
                if (sendingItem.Smdp.Delivered != null) {
                    sendingItem.Smdp.OnDelivered(sendingItem.Smdp);
                } else {
                    transmitManager.NotifySentMessage(sendingItem.Smdp);
                }
            } else {
                return;
            }

			if (transmitManager.RetryDebug) {
				Logger.Debug (this, "acknowledge()", "dev: " + devId);
			}

			if (IsEmpty) {
				return;
			}

			// HandleNakMessage returns false on every path, so a NAK still falls through to remove
			// the head.
			if (isNak && HandleNakMessage (ack)) {
				return;
			}

			Dequeue (); 
			
			PreparedSendingItem (null);
			
			Retry ();
		}

		private bool HandleNakMessage (SmdpMessage smdp) {
			if (sendingItem != null && sendingItem.Smdp.IsSpecificMessage ("MP")) {
				// Remove MP message according the ACK has two fields.
				int count = smdp.GetInt (5) - smdp.GetInt (4);

				// For an in-flight MP message, field 5 minus field 4 elements are removed; fields
				// 4 = 3 and 5 = 7 remove four, plus the one Acknowledge removes afterwards. A zero
				// or negative difference removes none.
				for (int i = 0; i < count; i++) {
					Dequeue ();
				}
			}
			return false;
		}
		
		protected int GetRetryTime () {
			if (sendingItem != null) {
				int delay = (int)(transmitManager.RetryTimeClock - sendingItem.StartTime);

				if (transmitManager.RetryDebug) {
					Logger.Debug (this, "GetWaitingTimeSpan: " + delay);
				}
				return delay;
			}
            // With nothing in flight, 100000 passes the built-in thresholds of 10 and 60, so the
            // next element can go out at once.
            return 1000 * 100;
		}
		
		public void PreparedSendingItem (QueueElement sendingItem) {
            lock (this) {
                this.sendingItem = sendingItem;
			    if (this.sendingItem != null) {
				    this.sendingItem.StartTime = transmitManager.RetryTimeClock;
			    }
            }

			if (transmitManager.RetryDebug) {
				Logger.Debug (this, string.Format ("SetSendingItem: {0}", sendingItem != null));
			}
		}

		protected virtual bool TestRetryInterval (int deley) {
			if (transmitManager.RetryService == null) {
                //FIX: set min retry
                return deley >= 10;
			}
			return transmitManager.RetryService.Test (devId, deley);
		}

		/// <summary>
		/// Returns null while blocked or manually blocked, before the retry gap has elapsed, on an
		/// empty queue, or when the head is already Sending; otherwise returns the head without
		/// removing it.
		/// </summary>
		QueueElement GetQueuedElement() {
			if (transmitManager.Blocked || transmitManager.ManualBlock) {
				if (transmitManager.RetryDebug) {
					Logger.Debug (this, "GetQueuedElement() -- blocked");
				}
				return null;
			}
			
			if (transmitManager.RetryDebug) {
				Logger.Debug (this, "Retry() - dev: " + devId);
			}

			int delay = GetRetryTime ();

			if (!TestRetryInterval (delay) || IsEmpty) {
				if (transmitManager.RetryDebug) {
					Logger.Debug (this, "TestRetryInterval -- " + delay);
				}
				return null;
			}
			
			try {
				QueueElement smdp = Peek ();
				if (smdp == null || smdp.Smdp.State == SmdpState.Sending) {
					if (transmitManager.RetryDebug) {
						Logger.Debug (this, "peek() -- null");
					}
					return null;
				}
				return smdp;
			} catch (ArgumentNullException) {
				RemoveAt (0);
			} catch {
			}
			return null;
		}
		
		internal void Retry () {
			var smdp = GetQueuedElement ();
			if (smdp == null) {
				if (transmitManager.RetryDebug) {
					Logger.Debug (this, "GetQueueElement() null ");
				}
				return;
			}
			
            // Count above zero marks a resend, so a message still at MsgId -1 is saved before
            // going out again.
            if (smdp.Count > 0 && smdp.Smdp.MsgId == -1) {
                if (transmitManager.RetryDebug) {
                    Logger.Debug(this, "Add the smdp into the DB when retry" + smdp.Smdp.GetHeader ());
                }
				// Add the Message to the DB.
				transmitManager.SaveOutgoingMessage (smdp.Smdp);
			}
			
			smdp.Count++;
			
			if (transmitManager.RetryDebug) {
				Logger.Debug (this, "Send to physical device channel", "dev: " + devId);
			}

			PreparedSendingItem (smdp);
    
			deviceChannel.Send (smdp.Smdp);
		}
	}
}
