/*
 * Builds outgoing messages whose body is raw bytes: a text header, a comma, the escaped payload, a
 * two-digit hex checksum trailer and a leading '$'. String payloads are UTF-8 encoded first, and a
 * null or empty payload falls back to an ordinary text body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evteza.Text.Smdp {
    public static class SmdpBinary {
        public static SmdpOutMessage Build(this SmdpOutMessage smdp, short appId, string msgId, int pktType, string data) {
            var bytes = data == null ? null : Encoding.UTF8.GetBytes(data);
            return smdp.Build(appId, msgId, pktType, bytes);
        }

        /// <summary>
        /// 由csv id的欄位亮度以後開始的內容開始轉成多 byte
        /// </summary>
        /// <param name="smdp"></param>
        /// <param name="appId"></param>
        /// <param name="msgId"></param>
        /// <param name="pktType"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static SmdpOutMessage Build(this SmdpOutMessage smdp, short appId, string msgId, int pktType, byte[] data = null) {
            if (data != null && data.Length > 0) {
                // msgId is escaped only on this byte path; the text path below formats it as
                // given.
                var header = string.Format("{0},{1},{2},{3}", smdp.GetHeader(), appId, MessageHelper.Escape(msgId), pktType);
                var bytes = MessageHelper.Escape(data);
                smdp.Build(header, bytes);
            } else {
                smdp.Format("{0},{1},{2}", appId, msgId, pktType);
            }
            return smdp;
        }

        public static void Build(this SmdpOutMessage smdp, string header, byte[] payload) {
            smdp.Packet = BuildPacket(header, payload);
        }

        public static byte[] BuildPacket(string header, byte[] payload) {
            var stream = new List<byte>();
            stream.AddRange(Encoding.UTF8.GetBytes(header));
            stream.Add((byte)',');
            stream.AddRange(payload);
            // The checksum is taken before '$' is inserted, so it covers header, comma and payload
            // only; e.g. header "4,1,12,X" with payload "A" gives "$4,1,12,X,A*hh\r\n".
            var checksum = MessageHelper.CalcCheckSum(stream, stream.Count);
            stream.AddRange(Encoding.UTF8.GetBytes(string.Format("*{0:X2}\r\n", checksum)));
            stream.Insert(0, (byte)'$');
            return stream.ToArray();
        }
    }
}
