/*
 * Variant of TransmitQueue driven by a satellite connectivity BoolState. While it is true, only
 * SatelliteEnabled messages are counted, peeked and dequeued, and the fallback retry gap is 60
 * instead of 10. GetQueuedElement and Acknowledge go through the overridden Peek and Dequeue, so
 * other messages wait in place until satellite drops.
 */
# region

using System;
using System.Linq;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;

# endregion

namespace Evteza.Client.Hub
{
    public class TransmitQueue2 : TransmitQueue
    {
        private readonly BoolState satelliteConnectivityState;

        public TransmitQueue2(TransmitManager manager, string deviceId, IMessageChannel<SmdpOutMessage> smdpSender)
            : base(manager, deviceId, smdpSender)
        {
            satelliteConnectivityState = StateService.This.Find<BoolState>(RT.Trigger.SatelliteConnectivity);
            satelliteConnectivityState.StateChanged += SatelliteConnectivityState_StateChanged;
        }

        private void SatelliteConnectivityState_StateChanged(bool state)
        {
            Logger.Debug(this, "Satellite connectivity changed: " + state);
            if (sendingItem != null)
            {
                // On loss of satellite the in-flight message is converted for cellular; Retry then
                // runs on every change so pending messages move without another Send or
                // Acknowledge.
                if (!state)
                {
                    sendingItem.Smdp.ConvertToCellularMessage();
                }

            }

            Retry();
        }

        protected override bool TestRetryInterval(int deley)
        {
            if (transmitManager.RetryService == null)
            {
                if (satelliteConnectivityState.Value)
                {
                    return deley >= 60;
                }
                else
                {
                    // FIX: set min retry
                    return deley >= 10;
                }
            }
            return transmitManager.RetryService.Test(DevId, deley);
        }

        public override int Count
        {
            get
            {
                if (!satelliteConnectivityState.Value || base.Count == 0)
                {
                    return base.Count;
                }
                else
                {
                    // Enumerates the whole list and counts only SatelliteEnabled messages.
                    return this.Count(i => i.Smdp.SatelliteEnabled);
                }
            }
        }

        public override QueueElement Dequeue()
        {
            // Removes the first eligible element by reference, not the list head, and returns null
            // when none qualifies.
            QueueElement element = this.Peek();
            if (element == null)
            {
                return null;
            }
            this.Remove(element);
            Purge(element.Smdp);
            return element;
        }


        public override QueueElement Peek()
        {
            if (!satelliteConnectivityState.Value)
            {
                return base.Peek();
            }

            return this.FirstOrDefault(i => i.Smdp.SatelliteEnabled);
        }
    }
}
