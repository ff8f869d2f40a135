/*
 * Singleton for SMDP setting 70, which holds an enabled flag and a volume level from 0 to 10.
 * SM.70 messages are validated before anything changes, and Q.SM.70 queries get the current pair.
 * Each change is stored in top-level config keys. Defaults are disabled and volume 0.
 */
using Evteza.Text;
using System;
using Evteza.Text.Smdp;

namespace Cyritro
{
    // SM.70
    public class SM70Message
    {
        private static readonly SM70Message singleton = new SM70Message();
        
        private const string VOLUME_LEVEL = "VolumeLevel";
        private const string ENABLED = "Enabled";
        private bool enabled;
        private int volume;
        
        public bool Enabled {
            get { return enabled; }
            set {
                if(enabled==value)
                    return;
                enabled = value;
                RuntimeEnvironment.This.Config.SetBool(ENABLED,enabled);
            }
        }

        public int Volume {
            get { return volume; }
            set {
                if(volume==value)
                    return;
                volume = value;
                RuntimeEnvironment.This.Config.SetValue(VOLUME_LEVEL,volume);
            }
        }
        
        public static SM70Message This { get { return singleton; } }
        
        private SM70Message ()
		{
            // Runs before the values are loaded, so it logs with the default values, using
            // ToString's text as the tag.
            Evteza.Diagnostics.Logger.Debug(ToString(),"SM70Message(): ");
			// Q.SM.70
			SmdpDispatcher.This.Add("Q.SM.70",(k,s)=>
            {
                SmdpBroker.SendQueryMessage(s,this);
			});
            
			SmdpDispatcher.This.Add("SM.70",(k,s)=>
            {
                // enabled,0~10
                try
                {
                    // Example: field 5 = 1 and field 6 = 7 enable the setting at volume 7, and a
                    // later query returns "70,1,7".
                    int level = s.GetInt(6);
                    // The level is checked first, so a value such as 11 leaves both enabled and
                    // volume untouched and only marks a parameter error.
                    if (level < 0 || level > 10)
                    {
                        s.Reason = SmdpMessage.AckReason.ParmSptError;
                        return;
                    }

                    this.Enabled = s.GetBool(5);
                    this.Volume = level;
                }
                catch(Exception ex)
                {
                    // Any read failure is likewise reported as a parameter error and logged
                    // together with the message; a change to Enabled made before the failure
                    // remains.
                    s.Reason = SmdpMessage.AckReason.ParmSptError;
                    Evteza.Diagnostics.Logger.Error(ToString(), s.ToString() + "\n" + ex.ToString());
                }
			});
            // Loaded straight into the fields, so startup neither writes config nor goes through
            // the setters.
            this.enabled = RuntimeEnvironment.This.Config.GetBool(ENABLED, false);
            this.volume = RuntimeEnvironment.This.Config.GetInt(VOLUME_LEVEL, 0);
        }
        public override string ToString ()
        {
            //SM.70,enabled,volume<cr><lf>
            //enabled : 0 | 1
            //volume : 0 - 10
            return string.Format("70,{0},{1}",Enabled.ToInt().ToString(), Volume.ToString());
        }
    }
}
