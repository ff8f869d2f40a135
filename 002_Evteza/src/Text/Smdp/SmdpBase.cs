using System;

namespace Evteza.Text.Smdp {
    /// <summary>
    /// Server 端交談解析播報物件元素
    /// </summary>
    public class SmdpBase : SmdpHeader {
        private int channelId;
        /// <summary>
        /// 位於第幾個 Server 端規劃好的 Channel。
        /// 作用： Gateway 將.a<seq> 告知其起點， downlink 傳回時可用起點位置計算回原 Channel
        /// </summary>
        public int ChannelId { get { return channelId; } set { channelId = value; } }

        private long msgId = -1;
        public long MsgId { get { return msgId; } set { msgId = value; } }
        private SmdpState state;
        
        /// <summary>
        /// GB30, GVL, SYnc, TKt等模式下，原先的SMDP結構過大，客制化擴充屬性
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 只出現於最後一次上行 CHR, TRX, TRC
        /// </summary>
        public bool SatelliteEnabled { get; set; }

        /// <summary>
        /// 不論 SM 或 S 是否為 device 相關的命令。
        /// </summary>
        public bool IsSettingMessage {
            // SM and S are the device-setting message types.
            get { return MessageType.Equals("SM") || MessageType.Equals("S"); }
        }

        /// <summary>
        /// 除了 *, 其他封包資料裡含 ',' 都屬之
        /// Earth Time Protocol on QM Transceiver
        /// FIELD STRUCTURE:
        ///  FL,DataLength,MTT,DestCallSign,SourceCallSign,Sequence,FLGS,Router,Hops,Bearers,Contents
        /// transmitted packet will be MTT,DestCallSign,SourceCallSign,Sequence,FLGS,Router,Hops,Bearers,Contents
        /// [!]FI=$8041,1016,T,C0RRS,9988,A24%2CText+message+from+32690+32690*42
        /// [!]FI-*
        /// [+]T,C0RRS,9988,A27,<SET_CON_PARA>AVL_ATR_CHNL2<SET_CON_PARA>*3B
        /// </summary>
        public bool IsTextMessage {
            // T, FI and GT carry free text. Commas inside the content are part of the payload, not
            // field separators.
            get { return MessageType.Equals("T") || MessageType.Equals("FI") || MessageType.Equals("GT"); }
        }

        /// <summary>
        /// 有Ack才需要重送
        /// </summary>
        public bool IsAckedMessage {
            // Only A (ack) and N (nack) count as acknowledgement replies.
            get { return MessageType == "A" || MessageType == "N"; }
        }

        /// <summary>
        /// 是否為特定型態
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public bool IsSpecificMessage(string msgType) {
            return MessageType.Equals(msgType);
        }

        /// <summary>
        /// Server 端處理 SMDP 串流狀態
        /// </summary>
        public SmdpState State {
            get { return state; }
            set {
                // BuiltIn is sticky: once set, no later assignment can change the state.
                if (state == SmdpState.BuiltIn) return;
                state = value;
            }
        }

        protected bool showDebugMessage = true;
        /// <summary>
        /// 控制 Gateway 是否要存到 DB 及作為 Debug 訊息
        /// </summary>
        public bool ShowDebugMessage {
            get { return showDebugMessage; }
            set { showDebugMessage = value; }
        }

        protected string text = string.Empty;
        public virtual string Text { get { return text; } set { text = value; } }
        public override string ToString() { return Text; }
        /// <summary>
        /// Assigning None through the property runs the BuiltIn guard, which cannot block it here
        /// because state still has its default value.
        /// </summary>
        internal SmdpBase() { State = SmdpState.None; }

        internal SmdpBase(string dest, string source, string msgType) : base(dest, source, msgType) {
            State = SmdpState.None;
        }

        /// <summary>
        /// 複製控制資訊。
        /// </summary>
        /// <param name="smdp">接收的上行封包</param>
        public void Reverse(SmdpBase smdp) {
            // Source and destination are swapped so the reply travels back along the inbound
            // route. Channel, tag, AVL id and satellite flag are copied so the gateway can route
            // the reply the same way.
            Source = smdp.Destination;
            Destination = smdp.Source;
            Tag = smdp.Tag;
            ChannelId = smdp.ChannelId;
            AvlId = smdp.AvlId;
            SatelliteEnabled = smdp.SatelliteEnabled;
        }

        public static Action<object> GatewayEntry { get; set; }

        /// <summary>
        /// Does nothing until the gateway registers GatewayEntry.
        /// </summary>
        public void Send() {
            if (GatewayEntry != null) GatewayEntry(this);
        }
    }
}
