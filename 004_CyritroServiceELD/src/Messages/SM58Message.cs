using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// SM.58: the time in seconds a raised ELD power diagnostic stays quiet before it may be
    /// raised again. Kept in the "SM58" config section; Q.SM.58 answers "58,seconds".
    /// </summary>
    public class SM58Message
    {
        const string ThrottlePeriodKey = "ThrottlePeriod";
        const int DefaultThrottlePeriod = 300;

        readonly IniSector setting;

        public SM58Message()
        {
            setting = RuntimeEnvironment.This.Config["SM58"];
            SmdpDispatcher.This.Add("SM.58", (k, s) =>
            {
                if (s.GetInt(5, -1) < 0)
                {
                    s.Reason = SmdpMessage.AckReason.DataMissingOrInvalid;
                    return;
                }
                setting.SetInt(ThrottlePeriodKey, s.GetInt(5));
            });
            SmdpDispatcher.This.Add("Q.SM.58", (k, s) => SmdpBroker.SendQueryMessage(s, this));
        }

        public int ThrottlePeriod
        {
            get { return setting.GetInt(ThrottlePeriodKey, DefaultThrottlePeriod); }
        }

        public override string ToString()
        {
            return string.Format("58,{0}", ThrottlePeriod);
        }
    }
}
