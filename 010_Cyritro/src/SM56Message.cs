/*
 * Singleton for SMDP setting 56, which holds two flags: one shows the navigation warning and one
 * shows the USB connection check. Incoming SM.56 messages update the flags, and Q.SM.56 queries
 * are answered with the current values. Each real change is saved to the "Nav" config section.
 * Both flags start from config, with true as the default.
 */
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro
{
    public class SM56Message
    {
        public static readonly SM56Message This = new SM56Message();

        public static bool ShowNavigationWarning { get; set; }
        private bool showNavWarning;
        private bool navWarningDefaultState = true;
        
        private bool usbCheckConnectionDefaultState = true;
        
        private bool showUsbCheckConnection;
        
        //존장
        public bool ShowNavWarning {
            get { return showNavWarning; }
            set {
                // Unchanged values are ignored, so config is only written on a real change.
                if(showNavWarning==value)
                    return;
                showNavWarning = value;
                RuntimeEnvironment.This.Config["Nav"].SetBool("showwarning",showNavWarning);
            }
        }
        
        public bool ShowUsbCheckConnection {
            get { return showUsbCheckConnection; }
            set {
                if(showUsbCheckConnection==value)
                    return;
                showUsbCheckConnection = value;
                RuntimeEnvironment.This.Config["Nav"].SetBool("showUsbCheckConnection",showUsbCheckConnection);
            }
        }
        

        public SM56Message ()
		{
			// Q.SM.56
			SmdpDispatcher.This.Add("Q.SM.56",(k,s)=>
            {
                SmdpBroker.SendQueryMessage(s,this);
			});
            
            // SM.56
            SmdpDispatcher.This.Add("SM.56",(k,s)=>
            {
                // A missing or unreadable field 5 falls back to true.
                ShowNavWarning = s.GetBool(5,navWarningDefaultState);
                // 콘솔서버가 53보다 높은 경우만 
                if(s.Count>=7)
                {
                    // Shorter messages leave the USB flag as it is; a present but unreadable field
                    // 6 falls back to true.
                    ShowUsbCheckConnection = s.GetBool(6,usbCheckConnectionDefaultState);
                }
			});
            // Loaded into the fields directly, so startup does not write config back.
            showNavWarning = RuntimeEnvironment.This.Config["Nav"].GetBool("showwarning",true);
            showUsbCheckConnection = RuntimeEnvironment.This.Config["Nav"].GetBool("showUsbCheckConnection",true);
        }

        public override string ToString ()
        {
            // Flags are sent as integers, e.g. "56,1,0" with the warning shown and the USB check
            // hidden.
            return string.Format("56,{0},{1}",showNavWarning.ToInt(), showUsbCheckConnection.ToInt());
        }
    }
}
