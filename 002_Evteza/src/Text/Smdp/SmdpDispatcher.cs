/*
 * Singleton dispatcher keyed by string; a message is marked Dispatched only when its key has a
 * handler, otherwise Parse returns false and leaves it untouched.
 */
using Evteza.Diagnostics;

namespace Evteza.Text.Smdp {
    public class SmdpDispatcher : MessageDispatcher<string, SmdpMessage> {
        public static readonly SmdpDispatcher This = new SmdpDispatcher();
        private SmdpDispatcher() { }

        public bool Parse(string msgId, SmdpMessage smdp) {
            if (ContainsKey(msgId)) {
                if (smdp != null) smdp.State = SmdpState.Dispatched;
                return Process(msgId, smdp);
            }
            return false;
        }
    }
}
