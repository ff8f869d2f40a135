using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// SM.68: what the ELD needs before it counts engine power and motion, and how many seconds
    /// the speed must stay above the threshold to start motion. Fields: ignition for power,
    /// ignition for motion, power for motion (1 or 0), motion start seconds. Kept in the "SM68"
    /// config section; Q.SM.68 answers with the same fields.
    /// </summary>
    public class SM68Message
    {
        const string IgnitionForPowerKey = "IgnitionForPower";
        const string IgnitionForMotionKey = "IgnitionForMotion";
        const string PowerForMotionKey = "PowerForMotion";
        const string MotionStartThresholdKey = "MotionStartThresholdSeconds";

        readonly IniSector setting;

        public SM68Message()
        {
            setting = RuntimeEnvironment.This.Config["SM68"];
            SmdpDispatcher.This.Add("SM.68", (k, s) =>
            {
                if (s.Count < 9 || s.GetInt(8, -1) < 0)
                {
                    s.Reason = SmdpMessage.AckReason.DataMissingOrInvalid;
                    return;
                }
                setting.SetBool(IgnitionForPowerKey, s.GetBool(5));
                setting.SetBool(IgnitionForMotionKey, s.GetBool(6));
                setting.SetBool(PowerForMotionKey, s.GetBool(7));
                setting.SetInt(MotionStartThresholdKey, s.GetInt(8));
            });
            SmdpDispatcher.This.Add("Q.SM.68", (k, s) => SmdpBroker.SendQueryMessage(s, this));
        }

        public bool IsIgnitionForPowerRequired
        {
            get { return setting.GetBool(IgnitionForPowerKey, false); }
        }

        public bool IsIgnitionForMotionRequired
        {
            get { return setting.GetBool(IgnitionForMotionKey, false); }
        }

        public bool IsPowerForMotionRequired
        {
            get { return setting.GetBool(PowerForMotionKey, false); }
        }

        public int MotionStartThresholdSeconds
        {
            get { return setting.GetInt(MotionStartThresholdKey, 0); }
        }

        public override string ToString()
        {
            return string.Format("68,{0},{1},{2},{3}", IsIgnitionForPowerRequired ? 1 : 0, IsIgnitionForMotionRequired ? 1 : 0,
                IsPowerForMotionRequired ? 1 : 0, MotionStartThresholdSeconds);
        }
    }
}
