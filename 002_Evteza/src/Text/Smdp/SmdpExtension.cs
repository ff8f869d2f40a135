/*
 * Extension helpers around SMDP messages: factories, fluent setters for body, sequence and AvlId,
 * acknowledgement builders, binary checksum patching and typed field readers. Format decides
 * whether text is rendered now or deferred for SmdpBroker.Generate. Acks echo the inbound
 * sequence, so the duplication checker can store them as the last ack. Readers without a default
 * throw on a bad index or value; those with one fall back to it.
 */
using System;
using System.Linq;
using System.Globalization;

namespace Evteza.Text.Smdp {
    public static class SmdpExtension {
        public static SmdpOutMessage Create(int destination, int source, string msgType) {
            return new SmdpOutMessage(destination.ToString(), source.ToString(), msgType);
        }

        public static SmdpOutMessage Create(string destination, string source, string msgType) {
            return new SmdpOutMessage(destination, source, msgType);
        }

        public static SmdpMessage Create(string msgType) {
            return new SmdpMessage("", "", msgType);
        }

        public static SmdpOutMessage Format(this SmdpOutMessage smdp, string fmt, params object[] args) {
            var text = string.Empty;
            // Without arguments the format string is used literally and null becomes empty; with
            // arguments a null format throws.
            if (args == null || args.Length == 0) {
                if (fmt != null) text = fmt;
            } else {
                text = string.Format(fmt, args);
            }
            // While sequences are deferred and none is set yet, the body waits in MessageBody for
            // Generate; otherwise the full text with header and checksum is built now.
            if (SmdpHeader.DelaySequenceGeneration && smdp.GenerateWhenSend) {
                smdp.MessageBody = text;
            } else {
                smdp.ToString(text);
            }
            return smdp;
        }

        public static SmdpOutMessage SetSequence(this SmdpOutMessage smdp, string seq) {
            smdp.Sequence = seq;
            return smdp;
        }

        public static SmdpOutMessage SetSequence(this SmdpOutMessage smdp, short seq) {
            // "D" gives plain decimal digits, e.g. 42 becomes "42".
            smdp.Sequence = seq.ToString("D");
            return smdp;
        }

        public static SmdpOutMessage SetAvlId(this SmdpOutMessage smdp, string avlId) {
            smdp.AvlId = avlId;
            return smdp;
        }

        /// <summary>
        /// 將 SmdpOutMessage 內容通過 SmdpParser 進行解析， 逆向還原
        /// 多數情形下， DevicePrecess 會在某些指令送出後再送出數列指令。 
        /// 可用此方式還原指令為 SmdpMessage，接著可在 SmdpParser 中取回並做訊務指令統計動作。
        /// </summary>
        /// <param name="outSmdp"></param>
        /// <returns></returns>
        public static SmdpMessage Parse(this SmdpOutMessage outSmdp) {
            // For a message built from bytes, Text decodes the packet, so such messages are parsed
            // from their packet content.
            return SmdpMessage.Parse(outSmdp.Text, false);
        }

        public static SmdpOutMessage Acknowledge(this SmdpMessage smdp) {
            var ack = new SmdpOutMessage("");
            ack.Reverse(smdp);
            // Reverse swaps the addresses; the ack keeps the inbound sequence, so Format below
            // renders it at once even when sequences are deferred.
            ack.MessageType = smdp.Reason == SmdpMessage.AckReason.Ok ? "A" : "N";
            ack.Sequence = smdp.Sequence;
            ack.DirectPass = true;
            ack.ShowDebugMessage = smdp.MessageType != "EN";
            var ackReason = string.Empty;
            // An OK ack has an empty body; otherwise the body is the reason's numeric enum value,
            // e.g. a value of 2 gives "$...,N,2*hh".
            if (smdp.Reason != SmdpMessage.AckReason.Ok) ackReason = ((int)smdp.Reason).ToString();
            ack.Format(ackReason);
            return ack;
        }

        public static SmdpOutMessage Acknowledge(this NmeaDataMessage nmea) {
            // The NMEA header text is split on commas into the header fields; fewer than four
            // items make MessageType throw, and AvlId is not copied, unlike Reverse.
            var h = new SmdpHeader(nmea.GetHeader());
            var ack = new SmdpOutMessage("") { Source = h.Destination, Destination = h.Source, Tag = nmea.Tag, ChannelId = nmea.ChannelId };
            ack.MessageType = nmea.Error == 0 ? "A" : "N";
            ack.Sequence = h.Sequence;
            ack.DirectPass = true;
            ack.ShowDebugMessage = h.MessageType != "EN";
            var ackReason = string.Empty;
            // Any non-zero error yields an "N" ack with body "1", whatever the error value.
            if (nmea.Error != 0) ackReason = "1";
            ack.Format(ackReason);
            return ack;
        }

        public static byte[] CheckSum(byte[] packet) {
            var n = packet.Length;
            var checksum = MessageHelper.CalcCheckSum(packet, 0, 1, n - 6);
            var ss = System.Text.Encoding.UTF8.GetBytes(string.Format("{0:X2}", checksum));
            // Expects the packet to end with "*XX\r\n": n-5 is '*', and n-4 and n-3 take the two
            // hex digits, changed in place; e.g. for 20 bytes the digits go to 16 and 17.
            packet[n - 4] = ss[0];
            packet[n - 3] = ss[1];
            return packet;
        }

        public static int GetInt(this SmdpMessage inSmdp, int index) {
            // int.Parse also throws FormatException on an empty or non-numeric field.
            if (index < 0 || index >= inSmdp.Count) throw new IndexOutOfRangeException("getInt");
            return int.Parse(inSmdp[index]);
        }

        /// <summary>
        /// 取得整數值，若此位置為空這傳回 default value
        /// </summary>
        /// <param name="inSmdp"></param>
        /// <param name="index"></param>
        /// <param name="defaultInt"></param>
        /// <returns></returns>
        public static int GetInt(this SmdpMessage inSmdp, int index, int defaultInt) {
            if (index < 0 || index >= inSmdp.Count) return defaultInt;
            try {
                return int.Parse(inSmdp[index]);
            } catch (System.Exception) {
            }
            return defaultInt;
        }

        public static long GetLong(this SmdpMessage inSmdp, int index) {
            if (index < 0 || index >= inSmdp.Count) throw new IndexOutOfRangeException("getLong");
            return long.Parse(inSmdp[index]);
        }

        public static bool GetBool(this SmdpMessage inSmdp, int index) {
            if (index < 0 || index >= inSmdp.Count) throw new IndexOutOfRangeException("getBool");
            // Only the exact text "1" is true; "true" or "01" read as false.
            return inSmdp[index] == "1";
        }

        public static bool GetBool(this SmdpMessage inSmdp, int index, bool defaultInt) {
            if (index < 0 || index >= inSmdp.Count) return defaultInt;
            try {
                return inSmdp[index] == "1";
            } catch (System.Exception) {
            }
            return defaultInt;
        }

        public static float GetFloat(this SmdpMessage inSmdp, int index, float defaultValue) {
            if (index < 0 || index >= inSmdp.Count) return defaultValue;
            try {
                // Invariant culture means "1.5" parses on any locale, while "1,5" falls back to
                // the default.
                return Single.Parse(inSmdp[index], CultureInfo.InvariantCulture);
            } catch (System.Exception) {
                return defaultValue;
            }
        }

        public static double GetDouble(this SmdpMessage inSmdp, int index, double defaultValue) {
            if (index < 0 || index >= inSmdp.Count) return defaultValue;
            try {
                return Double.Parse(inSmdp[index], CultureInfo.InvariantCulture);
            } catch (System.Exception) {
                return defaultValue;
            }
        }
    }
}
