/*
 * One auto status-change scheme, built from an SC message by ProcessAutoCosConfigMessage, which
 * sets available on success. StartAutoDetectionOfMovement subscribes with an "ES" message carrying
 * the trigger type and distance. It does so only when the scheme is available and the current
 * status is in the originating list. While subscribed, ProcessSubscriptionData changes the current
 * status to destinationStatusId if it is still in that list. StopAutoDetectionOfMovement cancels
 * the subscription.
 */
using Evteza.Diagnostics;
using Evteza.Text.Smdp;
using System;
using System.Text;

namespace Cyritro.Service.Driver
{
    ///<summary>auto status change scheme</summary>
    internal class SchemeItem
    {
        const int MaxNumStatus = 16;

        const int MinDistance = 100;

        readonly DriverScheme scheme;

        public TriggerType Trigger;
        int distance;

        public int Distance
        {
            get
            {
                return distance;
            }

            set
            {
                // Values below 100 are raised to 100. For example, 50 gives 100, while 400 stays
                // 400.
                distance = value >= MinDistance ? value : MinDistance;
            }
        }

        public int destinationStatusId;
        public int count;
        /// <summary>
        /// Holds at most 16 ids; only the first count entries are meaningful.
        /// </summary>
        public int[] OriginatingStatusIdList = new int[MaxNumStatus];

        readonly int ident;

        bool inDetection = false;

        internal bool available = false;

        public SchemeItem(DriverScheme scheme, int ident)
        {
            this.scheme = scheme;
            this.ident = ident;
            Reset();
        }

        public void Reset()
        {
            this.Trigger = TriggerType.Disabled;
            this.available = false;
            // Clears the detection flag without sending an unsubscribe message.
            this.inDetection = false;
        }

        public bool ProcessAutoCosConfigMessage(SmdpMessage smdp)
        {
            try{
                // Cleared first, so every failing path leaves the scheme unavailable.
                available = false;

                int type = smdp.GetInt(6, 10);
                if (type >= 3)
                {
                    smdp.Reason = SmdpMessage.AckReason.BadParam;
                    return false;
                }
                this.Trigger = (TriggerType)type;
                // Disabled is a valid setting: the item is reset and the message is accepted.
                if (Trigger == TriggerType.Disabled)
                {
                    Reset();
                    return true;
                }

                // A message that ends after the type is accepted, but available stays false, so
                // the scheme never subscribes.
                if (smdp.Count == 7)
                {
                    return true;
                }
                this.Distance = smdp.GetInt(7);

                // An empty or missing destination falls back to default keeper 0. It fails with
                // BadParam if that keeper is disabled.
                if (smdp.Count > 8 && smdp[8].Length > 0)
                {
                    this.destinationStatusId = smdp.GetInt(8);
                }
                else
                {
                    if (scheme.driverStatus.GetDefaultStatus(0).Enabled)
                    {
                        this.destinationStatusId = scheme.driverStatus.GetDefaultStatus(0).id;
                    }
                    else
                    {
                        smdp.Reason = SmdpMessage.AckReason.BadParam;
                        return false;
                    }
                }

                this.count = 0;
                // Originating ids start at field 9. A 17th id overflows the array, and the catch
                // below reports BadParam.
                for (int i = 9; i < smdp.Count; ++i)
                {
                    if (smdp[i] == null)
                    {
                        break;
                    }
                    this.OriginatingStatusIdList[this.count++] = smdp.GetInt(i);
                }

                // check status id
                if (!scheme.driverStatus.ContainsKey(destinationStatusId) || this.Distance < 1)
                {
                    smdp.Reason = SmdpMessage.AckReason.BadParam;
                    return false;
                }
                // With no originating ids given, the status service fills the list.
                if (count == 0)
                {
                    scheme.driverStatus.InitDriverSchemeOriginatingIdList(this);
                }
                else
                {
                    for (int i = 0; i < count; ++i)
                    {
                        if (!scheme.driverStatus.ContainsKey(OriginatingStatusIdList[i]))
                        {
                            smdp.Reason = SmdpMessage.AckReason.BadParam;
                            return false;
                        }
                    }
                }

                available = true;
                return true;
            }
            catch(Exception)
            {
                smdp.Reason = SmdpMessage.AckReason.BadParam;
                return false;
            }
        }

        public void ProcessSubscriptionData(SmdpMessage smdp)
        {
            if (!inDetection)
            {
                return;
            }

            DriverStatusKeeper current = scheme.driverStatus.CurrentStatus;
            for (int i = 0; i < count; ++i)
            {
                // Only the first match triggers a change. ident tells the status service which
                // scheme fired.
                if (current.id == OriginatingStatusIdList[i])
                {
                    scheme.driverStatus.AutoChangeDriverStatus(destinationStatusId, ident);
                    break;
                }
            }
        }

        public void StopAutoDetectionOfMovement()
        {
            if (!inDetection)
            {
                return;
            }
            inDetection = false;
            Logger.Debug(this, "Stop auto detecting vehicle movement -- scheme [" + ident + "]");
            // Event type 0 with distance 0 cancels this scheme's subscription.
            SendMovementEventSubscribe(0, 0);
        }

        public bool StartAutoDetectionOfMovement()
        {
            if (!available)
            {
                return false;
            }
            if (!inDetection)
            {
                // Index 3 is the CURRENT keeper. Subscribing happens only if the current status is
                // one of the originating ids, and an item already subscribed is not subscribed
                // again.
                var current = scheme.driverStatus.GetDefaultStatus(3);
                if (current.Enabled)
                {
                    for (int i = 0; i < count; ++i)
                    {
                        if (OriginatingStatusIdList[i] == current.id)
                        {
                            SendMovementEventSubscribe((int)Trigger, Distance);
                            inDetection = true;
                            break;
                        }
                    }
                }
            }
            // True when the item is subscribed, whether by this call or an earlier one.
            return inDetection;
        }

        public void SendMovementEventSubscribe(int evtType, int distance)
        {
            // Sends "ident,type,distance". For example, scheme 2 with trigger value 1 at 400 gives
            // "2,1,400".
            SmdpBroker.ToQube("ES").Format("{0},{1},{2}", this.ident, evtType, distance).Send();
        }

        internal void SetDefault()
        {
            Trigger = TriggerType.AbsDistance;
            Distance = 400;

            // The default needs an enabled default status as its destination; otherwise the item
            // stays unavailable.
            this.available = scheme.driverStatus.GetDefaultStatus(0).Enabled;
            if (available)
            {
                this.destinationStatusId = scheme.driverStatus.GetDefaultStatus(0).id;
                scheme.driverStatus.InitDriverSchemeOriginatingIdList(this);
            }
        }

        public override string ToString()
        {
            // For example, trigger value 1, distance 400, destination 5 and ids 2 and 3 give
            // "1,400,5,2,3". A disabled or unavailable item gives "0".
            if (this.Trigger != TriggerType.Disabled && this.available)
            {
                StringBuilder builder = new StringBuilder(this.count);
                builder.Append(string.Format("{0},{1},{2}", (int)Trigger, Distance, destinationStatusId));
                for (int i = 0; i < count; ++i)
                {
                    builder.Append(string.Format(",{0}", OriginatingStatusIdList[i]));
                }
                return builder.ToString();
            }
            return "0";
        }
    }
}
