/*
 * Entry point for inbound messages: refines the message Key through SmdpPreParser, then dispatches
 * on the refined key through SmdpDispatcher, while queries take a separate route.
 */
using Evteza.Diagnostics;


namespace Evteza.Text.Smdp {
    public class SmdpParser {
        public static readonly SmdpParser This = new SmdpParser();
        private SmdpParser() { }

        public bool Parse(SmdpMessage smdp) {
            if (smdp == null) return false;
            var key = smdp.Key;

            if ("SM".Equals(key)) {
                SmdpPreParser.PreParse(smdp);
            } else if ("S".Equals(key)) {
                SmdpPreParser.PreParse(smdp);
            } else if (key.Equals("Q")) {
                return ParseQuery(smdp);
            } else {
                SmdpPreParser.This.Parse(smdp);
            }
            return SmdpDispatcher.This.Parse(smdp.Key, smdp);
        }

        private bool ParseQuery(SmdpMessage smdp) {
            var smid = smdp[4];
            if ("S".Equals(smid) || "SM".Equals(smid)) {
                // E.g. a query with field 4 "SM" and field 5 "7" goes to "Q.SM.7", the key
                // SettingStorage registers; any other field 4 such as "X" goes to "Q.X".
                var key = string.Format("Q.{0}.{1}", smdp[4], smdp[5]);
                return SmdpDispatcher.This.Parse(key, smdp);
            }
            return SmdpDispatcher.This.Parse("Q." + smdp[4], smdp);
        }
    }
}
