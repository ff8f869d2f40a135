/*
 * Rewrites the Key of SM, S and HS messages into "type.field4" form, with option bits refining SM
 * id 1, and offers messages to its own registered handlers by that key.
 */
using Evteza.Diagnostics;

namespace Evteza.Text.Smdp {
    /// <summary>
    /// 知道該事件是該讓誰來處理
    /// </summary>
    public class SmdpPreParser: MessageDispatcher<string, SmdpMessage> {
        public static readonly SmdpPreParser This = new SmdpPreParser();
        private SmdpPreParser() { }

        internal static void PreParse(SmdpMessage smdp) {
            if (smdp.IsSpecificMessage("SM")) {
                if (smdp[4].Equals("1")) {
                    smdp.Key = ParseSM1(smdp);
                } else {
                    smdp.Key = ParseSetupMessage(smdp);
                }
            } else if (smdp.IsSpecificMessage("S") || smdp.IsSpecificMessage("HS")) {
                smdp.Key = ParseSetupMessage(smdp);
            }

        }

        private static string ParseSetupMessage(SmdpMessage smdp) {
            // E.g. an S message with field 4 "3" gets Key "S.3".
            return string.Format("{0}.{1}", smdp[3], smdp[4]);
        }

        private static string ParseSM1(SmdpMessage smdp) {
            var option = smdp.GetInt(5);
            var key = "SM.1";
            // Later checks win: option 12 (4|8) gives "SM.1.8" and 384 (128|256) gives "SM.1.100";
            // the suffix is the bit value in hex, and a non-numeric field 5 makes GetInt throw.
            if ((option & 4) != 0) key = "SM.1.4";
            if ((option & 8) != 0) key = "SM.1.8";
            if ((option & 128) != 0) key = "SM.1.80";
            if ((option & 256) != 0) key = "SM.1.100";
            return key;
        }

        /// <summary>
        /// 將 S 指令傳給最終接收的人
        /// </summary>
        public void Parse(SmdpMessage smdp) {
            PreParse(smdp);
            if (this.ContainsKey(smdp.Key)) {
                Process(smdp.Key, smdp);
            }
        }
    }

}
