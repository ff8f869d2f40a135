/*
 * Factory for outgoing messages aimed at each device kind. Each builder creates the message,
 * mostly stamps the AvlId kept in the "avlid.state" state, and, unless
 * SmdpHeader.DelaySequenceGeneration is set, takes the next sequence from a counter keyed by
 * destination. With the delay on, Generate later fills the sequence in and renders the deferred
 * text or patches the binary packet. The other extensions set send flags and build query replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evteza.Text.Smdp {

    /// <summary>
    /// 提供 Server 產生每一 SMDP 封包 Broker
    /// </summary>
    public static class SmdpBroker {
        /// <summary>
        /// Created on first use and shared by every builder and by Generate.
        /// </summary>
        private static SmdpSequence smdpSequence = null;
        private static StringState avlIdState = null;

        /// <summary>
        /// 以 From 端來累計 MsgId 交由Server 決定
        /// </summary>
        public static SmdpSequence SmdpSequence {
            get {
                if (smdpSequence == null) smdpSequence = new SmdpSequence();
                return smdpSequence;
            }
        }

        public static string AvlId {
            get {
                // The state lookup is cached, but its Value is read on every call.
                if (avlIdState == null) avlIdState = StateService.This.Find<StringState>("avlid.state");
                return avlIdState.Value;
            }
        }

        /// <summary>
        /// 產生出一上行封包。
        /// MTT 應由使用者決定：
        /// [14:36:49] [292]-> C0RRS,$!.TT,9988,P107,*7E
        /// [14:36:49] [295]<-*7E
        /// [14:36:49] [143]<-$.TT,*58
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public static SmdpOutMessage ToQube(string msgType = "X") {
            // Destination "3" is DeviceKind.Qube and source is "1"; unlike the other device
            // builders no AvlId is set here.
            var urlf = SmdpExtension.Create(3, 1, msgType);
            if(!SmdpHeader.DelaySequenceGeneration) urlf.SetSequence(SmdpSequence[DeviceKind.Qube]);
            return urlf;
        }

        /// <summary>
        /// 產生出一 DCU 下行封包。
        /// Server 不可產生 SplitSegment， 因為訊務在 Server 端， 而切割是在 Gateway 端進行。
        /// 可使用 SmdpOutMessage.IsOverSize 及 SmdpOutMessage.AllowSplit 屬性管理。
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public static SmdpOutMessage ToDcu(string msgType, int from = 1) {
            var dcu = SmdpExtension.Create(4, from, msgType).SetAvlId(AvlId);
            if (!SmdpHeader.DelaySequenceGeneration) dcu.SetSequence(SmdpSequence[DeviceKind.Dcu]);
            return dcu;
        }

        public static SmdpOutMessage ToDevice(int destId, int srcId, string msgType = "") {
            var dest = destId.ToString();
            var outgoing = SmdpExtension.Create(destId, srcId, msgType).SetAvlId(AvlId);
            // Sequence counters are per destination string, so destinations "4" and "5" advance
            // separate counters.
            if (!SmdpHeader.DelaySequenceGeneration) outgoing.SetSequence(SmdpSequence[dest]);
            return outgoing;
        }

        public static SmdpOutMessage ToDevice(string destId, string srcId, string msgType = "") {
            var outgoing = SmdpExtension.Create(destId, srcId, msgType).SetAvlId(AvlId);
            if (!SmdpHeader.DelaySequenceGeneration) outgoing.SetSequence(SmdpSequence[destId]);
            return outgoing;
        }

        /// <summary>
        /// 儘限 Server 端使用
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="from"></param>
        /// <returns></returns>
        public static SmdpOutMessage ToServer(string msgType, int from = 1) {
            return ToServer(msgType, from.ToString());
        }
        public static SmdpOutMessage ToServer(string msgType, string from) {
            var urlf = SmdpExtension.Create(DeviceKind.Server, from, msgType).SetAvlId(AvlId);
            if (!SmdpHeader.DelaySequenceGeneration) urlf.SetSequence(SmdpSequence[DeviceKind.Server]);
            return urlf;
        }

        /// <summary>
        /// 產生出一 MDT 下行封包， 多數情形為回送 Event 用
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public static SmdpOutMessage ToMdt(string msgType, int from = 3, string avlId = null) {
            var fromType = from.ToString();
            // The MDT sequence is set even when DelaySequenceGeneration is on, so Format renders
            // this message at once.
            var mdt = SmdpExtension.Create(DeviceKind.Mdt, fromType, msgType).SetSequence(SmdpSequence[DeviceKind.Mdt].ToString());
            // The AvlId only matters when from is 0: Source is then the server, and GetHeader
            // prefixes the destination, e.g. "77/1" for AvlId "77".
            if (avlId != null && from == 0) mdt.SetAvlId(avlId);
            return mdt;
        }

        /// <summary>
        /// 以 MessageType 來判定回應，並由 SmdpParser 反解成 SmdpMessage 來看
        /// </summary>
        /// <param name="smdp">原來的SMDP訊息元素</param>
        /// <param name="sender">原來的系統元素</param>
        public static void SendQueryMessage(this SmdpMessage smdp, object sender) {
            // The reply's message type is field 4 of the query and its body is sender.ToString();
            // the sequence is keyed by the query's Source, which becomes the reply's Destination
            // after Reverse.
            var data = new SmdpOutMessage(smdp[4]);
            if (!SmdpHeader.DelaySequenceGeneration) data.SetSequence(SmdpSequence[smdp.Source]);
            data.Reverse(smdp);
            data.Format(sender.ToString()).Send();
        }

        public static SmdpOutMessage Create(int destId, int srcId, string msgType = "") {
            return SmdpExtension.Create(destId, srcId, msgType).SetAvlId(AvlId);
        }

        /// <summary>
        /// Assigns the next sequence for the destination, replacing any existing one, then finishes
        /// a message built while DelaySequenceGeneration was on.
        /// </summary>
        internal static void Generate(this SmdpOutMessage smdp) {
            smdp.Sequence = SmdpSequence[smdp.Destination];
            if (smdp.IsBinaryMode) {
                var header = smdp.Packet.ToList();
                var c = 0;
                var pos = 0;
                // Stops on the second comma, where the sequence belongs: "$4,1,,X,..." becomes
                // "$4,1,12,X,..." for sequence "12". The packet needs an empty sequence field and
                // at least two commas; otherwise InsertRange throws or the digits join an old
                // sequence.
                for (; pos < header.Count; pos++) {
                    if (header[pos] != ',') continue;
                    if (++c == 2) break;
                }
                pos++;
                var seq = System.Text.Encoding.UTF8.GetBytes(smdp.Sequence);
                header.InsertRange(pos, seq);
                smdp.Packet = header.ToArray();
                // The insert shifts the trailer, and CheckSum rewrites its two hex digits in place
                // for the longer packet.
                SmdpExtension.CheckSum(smdp.Packet);
            } else {
                // Renders header, body and checksum from the body Format kept aside, then clears
                // that copy.
                smdp.ToString(smdp.MessageBody);
                smdp.MessageBody = string.Empty;
            }
        }

        public static SmdpOutMessage To(this string payload, int destination, int source, string msgType) {
            var smdpOut = SmdpBroker.ToDevice(destination, source, msgType);
            // With no arguments Format uses the payload as given, so braces in it stay literal.
            smdpOut.Format(payload);
            return smdpOut;
        }

        /// <summary>
        /// 設定送出該訊息之狀態
        /// </summary>
        /// <param name="smdp"></param>
        /// <param name="state"></param>
        public static SmdpOutMessage SetState(this SmdpOutMessage smdp, SmdpState state) {
            // Has no effect once State is BuiltIn, since the SmdpBase setter ignores changes from
            // that state.
            smdp.State = state;
            return smdp;
        }

        /// <summary>
        /// 是否需要在已送出時由 Gateway 告知訊息的送出
        /// </summary>
        /// <param name="smdp"></param>
        public static SmdpOutMessage DirectPass(this SmdpOutMessage smdp, bool directPass = true) {
            smdp.DirectPass = directPass;
            return smdp;
        }

        /// <summary>
        /// 設定這個訊息允許記錄成 Debug 訊息
        /// </summary>
        /// <param name="smdp"></param>
        /// <param name="isDebugMessage"></param>
        public static SmdpOutMessage AllowToDebug(this SmdpOutMessage smdp, bool isDebugMessage) {
            smdp.ShowDebugMessage = isDebugMessage;
            return smdp;
        }
    }
}
