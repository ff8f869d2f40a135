/*
 * Singleton for SMDP setting 63, which controls whether a time-change warning is shown. SM.63
 * messages set it, and Q.SM.63 queries get "63," followed by the flag as an integer. Changes are
 * saved as a top-level config key.
 */
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro
{
    // SM.63
    public class SM63Message
    {
        public static readonly SM63Message This = new SM63Message();
        
        /// <summary>
        /// Never assigned, so the default is false, both for incoming messages lacking field 5 and
        /// for a missing config key.
        /// </summary>
        private bool timeChangeWarningDefaultState;
        
        private bool showTimeChangeWarning;

        public bool ShowTimeChangeWarning {
            get { return showTimeChangeWarning; }
            set {
                if(showTimeChangeWarning==value)
                    return;
                showTimeChangeWarning = value;
                RuntimeEnvironment.This.Config.SetBool("showtimechangewarning",showTimeChangeWarning);
            }
        }
        
        public SM63Message ()
		{
			// Q.SM.63
			SmdpDispatcher.This.Add("Q.SM.63",(k,s)=>
            {
                SmdpBroker.SendQueryMessage(s,this);
			});
            
            // SM.63
            SmdpDispatcher.This.Add("SM.63",(k,s)=>
            {
                ShowTimeChangeWarning = s.GetBool(5,timeChangeWarningDefaultState);
			});
            // Goes through the setter: because the field starts false, a stored true is written
            // back to config once, and a stored false changes nothing.
            ShowTimeChangeWarning = RuntimeEnvironment.This.Config.GetBool("showtimechangewarning",timeChangeWarningDefaultState);
        }
        public override string ToString ()
        {
            return string.Format("63,{0}",showTimeChangeWarning.ToInt());
        }
    }
}
