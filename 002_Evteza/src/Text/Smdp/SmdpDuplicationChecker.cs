/*
 * Detects repeated inbound messages per device type and answers them with the ack already sent.
 * One keeper per DeviceType holds the last inbound message; Validate compares sequences, and the
 * LastAck setter attaches an outgoing ack only when its sequence matches that stored message.
 */
using Evteza.Diagnostics;

namespace Evteza.Text.Smdp {
    /// <summary>
    /// 處理上行重覆訊息
    /// </summary>
    public class InboundMessageKeeper {
        public InboundMessageKeeper(SmdpMessage smdp) {
            InboundMessage = smdp;
        }

        public SmdpMessage InboundMessage { get; set; }
        public SmdpOutMessage LastAck { get; set; }

        /// <summary>
        /// 如果 IMEI 與 Sequence 相同，為重覆則回應最後一次回應訊息
        /// </summary>
        /// <param name="smdp"></param>
        /// <returns></returns>
        internal bool Validate(SmdpMessage smdp) {
            // A repeat is recognised by sequence alone; it resends the stored ack if there is one
            // and reports true.
            if (this.InboundMessage != null && this.InboundMessage.Sequence.Equals(smdp.Sequence)) {
                if (LastAck != null) LastAck.Send();
                return true;
            }
            this.InboundMessage = smdp;
            return false;
        }
    }

    /// <summary>
    /// 以設備型態為記錄單位， 每型態記錄最後的訊息及其回應訊息
    /// 當收到duplicated時，則以之前回應訊息回覆即可視同該訊息成功
    /// </summary>
    public class SmdpDuplicationChecker : SafeDictionary<string, InboundMessageKeeper> {
        private readonly string sourceDeviceType;
        /// <param name="sourceDeviceType">此型態裝置必須加以處理 duplication</param>
        internal SmdpDuplicationChecker(string sourceDeviceType) {
            this.sourceDeviceType = sourceDeviceType;
        }

        /// <summary>
        /// 若為非 ack 則驗證是否同Id且同Sequence
        /// </summary>
        /// <param name="smdp"></param>
        /// <returns>true 表示 duplicated </returns>
        internal bool Validate(SmdpMessage smdp) {
            InboundMessageKeeper keeper = null;
            // Keys are device-type codes, so all devices of one type share a keeper; the first
            // message of a type is never a duplicate.
            if (this.TryGetValue(smdp.DeviceType, out keeper)) {
                return keeper.Validate(smdp);
            }
            this[smdp.DeviceType] = new InboundMessageKeeper(smdp);
            return false;
        }

        public SmdpOutMessage LastAck { set {
                // With ServerMode on, an ack's DeviceType comes from its Destination and an
                // inbound message's from its Source, so the ack meets the keeper of the device it
                // answers.
                if (ContainsKey(value.DeviceType)) {
                    var keeper = this[value.DeviceType];
                    if (keeper.InboundMessage.Sequence == value.Sequence) {
                        keeper.LastAck = value;
                    }
                }
                
            } }
    }
}
