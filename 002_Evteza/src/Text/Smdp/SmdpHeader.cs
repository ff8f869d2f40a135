/*
 * Header model shared by inbound and outgoing SMDP messages, plus the outgoing message type.
 * SmdpHeader keeps five string fields (destination, source, sequence, type and body) and derives
 * AvlId and DeviceType from addresses of the form "avl/kind". It renders header text, prefixing
 * the device side with the AvlId when the other side is the server. SmdpOutMessage turns that
 * header into '$'-framed text with a checksum, or holds a raw packet, and measures it against size
 * limits.
 */
using System;
using System.Text;

namespace Evteza.Text.Smdp {
    public class SmdpHeader : ISmdpHeader {
        private static bool delaySequence = false;
        private string avlId;
        public static bool ServerMode;
        public static bool NoAvlId;
        /// <summary>
        /// TRUE: Server timeout function will not work
        /// FALSE: Server timeout function will work and gateway must care to regenerate sequence.
        /// </summary>
        public static bool DelaySequenceGeneration {
            get { return delaySequence; }
            set { delaySequence = value; }
        }
        /// <summary>
        /// 目的地
        /// </summary>
        public string Destination {
            get { return fields[0];  }
            set {
                if(fields == null) fields = new string[5];
                fields[0] = value;
            }
        }

        /// <summary>
        /// 來源
        /// </summary>
        public string Source {
            get { return fields[1]; }
            set { fields[1] = value; }
        }

        public string Sequence {
            get { return fields[2]; }
            set { fields[2] = value; }
        }

        /// <summary>
        /// short.Parse throws on an empty sequence, on text, or on values above 32767.
        /// </summary>
        public short SequenceNumber { get { return short.Parse(Sequence); } }

        public string MessageType {
            get { return fields[3]; }
            set { fields[3] = value; }
        }

        public string AvlId {
            get {
                if(avlId == null) {
                    // Inbound XOR ServerMode picks the remote side on a server: inbound uses
                    // Source, outgoing uses Destination, and the reverse without ServerMode.
                    // "77/4" yields "77"; with no '/' after the first character it stays null and
                    // is recomputed on the next read.
                    var target = Inbound ^ ServerMode ? Destination : Source;
                    if(target.IndexOf('/') > 0) avlId = target.Split('/')[0];
                }
                return avlId;
            }
            set {
                avlId = value;
            }
        }

        public string DeviceType {
            get {
                var target = Inbound  ^ ServerMode ? Destination : Source;
                // A single character is the kind itself; "77/4" gives "4", while "77" or "77/12"
                // throw ArgumentException.
                if (target.Length == 1) return target;
                var items = target.Split('/');
                if (items.Length == 2 && items[1].Length == 1) return items[1];
                throw new ArgumentException("deviceType");
            }
        }

        public bool Inbound {
            get { return this is SmdpMessage; }
        }

        protected string[] fields = new string[5];

        protected SmdpHeader() {
            // The field initializer leaves nulls, so this loop makes all five fields empty
            // strings; the string constructor skips it and keeps the split array at whatever
            // length it has.
            for (int i = 0; i < fields.Length; ++i) {
                if (fields[i] == null) fields[i] = string.Empty;
            }
        }

        protected SmdpHeader(string dest, string source, string msgType) : this() {
            Source = source;
            Destination = dest;
            MessageType = msgType;
        }

        internal SmdpHeader(string msgHeader) {
            SetFields(msgHeader.Split(','));
        }

        /// <summary>
        /// 針對 Server 端， Source 及 Destination 均為 RCS Device Id
        /// </summary>
        /// <param name="avlId"></param>
        /// <returns></returns>
        public string GetHeader(string avlId = null) {
            // A given avlId replaces the stored one for later calls too.
            if(!string.IsNullOrEmpty(avlId)) AvlId = avlId;
            var source = Source;
            var destination = Destination;
            // Only the side opposite the server is prefixed: Destination "0", Source "4", AvlId
            // "77" and sequence "12" give "0,77/4,12,X".
            if(Destination == DeviceKind.Server) {
                source = GetRouteAddress(source);
            } else if(Source == DeviceKind.Server) {
                destination = GetRouteAddress(destination);
            }
            return string.Format("{0},{1},{2},{3}", destination, source, Sequence, MessageType);
        }

        private string GetRouteAddress(string address) {
            // An already qualified address, an empty AvlId or NoAvlId leaves the address
            // unchanged.
            if(address.Length == 1 && !NoAvlId && !string.IsNullOrEmpty(AvlId)) {
                return AvlId + "/" + address;
            }
            return address;
        }

        public void SetFields(string[] arr) {
            if (arr == null) throw new ArgumentNullException("setFields");
            // The caller's array is stored with no length check; field reads beyond its end throw.
            fields = arr;
        }
    }

    public class SmdpOutMessage : SmdpBase, ISmdpOutMessage {
        public const int MaxSize = 1350;
        public const int MaxSizeViaSatellite = 290;
        public const int MaxFields = 40;
        private byte[] packet = null;
        internal SmdpOutMessage(string msgType = "") : this("", "", msgType) { }
        private bool isOverSize = true;
        internal SmdpOutMessage(string target, string owner, string typeOfMsg) : base(target, owner, typeOfMsg) {
        }

        /// <summary>
        /// 只針對 FL 這種可以直接傳送而不需額外修改內容的訊息（.FL）
        /// </summary>
        public bool DirectPass { get; set; }

        /// <summary>
        /// 已送出封包之長度若太長時，為 true
        /// </summary>
        public bool IsHandled { get; set; }

        public bool IsOverSize { 
            get {
                if (!isOverSize) return false;
                var n = Length;
                // The limit is inclusive: via satellite 289 bytes pass and 290 is oversize,
                // otherwise the bound is 1350; setting false turns the check off until set true
                // again.
                if (this.SatelliteEnabled) return n >= MaxSizeViaSatellite;
                return n >= MaxSize;
            }
            set { isOverSize = value; }
        }

        /// <summary>
        /// A packet is held after a byte build or after ToString renders an FI message, so FI text
        /// also counts as binary from then on.
        /// </summary>
        public bool IsBinaryMode { get { return packet != null; } }
        private static int defaultSource = DeviceKind.ToInt(DeviceKey.Mnav);
        public static int DefaultSource { get { return defaultSource; } set { defaultSource = value; } }
        public int Length { 
            get {
                if (IsBinaryMode) return Packet.Length;
                return Text.Length;
            }
        }

        public byte[] Packet {
            get {
                if (packet == null) {
                    // Without a stored packet the bytes are re-encoded from Text on each read,
                    // with Encode88591 for FI and UTF-8 otherwise.
                    var encoding = IsSpecificMessage("FI") ? MessageHelper.Encode88591 : Encoding.UTF8;
                    return encoding.GetBytes(this.Text);
                }
                return packet;
            }
            set { packet = value; }
        }

        public override string Text {
            get {
                if (!string.IsNullOrEmpty(text)) return text;
                // A byte-built message has no text, so Text decodes its packet instead.
                if (packet != null) return MessageHelper.Encode88591.GetString(packet);
                return string.Empty;
            }
            set {
                base.Text = value;
            }
        }

        /// <summary>
        /// 當訊息已送出，由 DeviceManager 告知訊息送出結果
        /// </summary>
        public Action<SmdpOutMessage> Delivered { get; set; }

        public void OnDelivered(SmdpOutMessage sentSmdp) {
            if (Delivered != null) Delivered(sentSmdp);
        }

        public string ToString(string msgBody, string avlId = null) {
            // Overwrites any earlier text: "$", the header, ",body" when non-empty, then
            // "*hh\r\n", e.g. "$4,1,12,X,abc*hh\r\n".
            text = string.Format("${0}", GetHeader(avlId));
            if (!string.IsNullOrEmpty(msgBody)) text += string.Format(",{0}", msgBody);
            var isBIG5 = IsSpecificMessage("FI");
            var checksum = MessageHelper.CalcCheckSum(text, isBIG5);
            text += string.Format("*{0:X2}\r\n", checksum);
            if (isBIG5) packet = MessageHelper.Encode88591.GetBytes(text);
            return text;
        }

        public string MessageBody { 
            get { return fields[4]; }
            set {
                fields[4] = value;
            }
        }

        /// <summary>
        /// 底下二個屬性於送出前如果沒有才替換
        /// </summary>
        public bool GenerateWhenSend {
            // True while no sequence is set; Format then defers the body when sequences are
            // delayed.
            get { return string.IsNullOrEmpty(Sequence); }
        }
    }
}
