using System;
using Android.Content;
using Android.OS;
using Evteza.Diagnostics;

namespace Cyritro.Pwm
{
    /// <summary>
    /// Default manager for non-Dorleren devices, using the base class's own screen intents.
    /// </summary>
    public class CommonScreenManager : BaseScreenManager
    {
        public CommonScreenManager(Context context) :
            base(context)
        {
        }

        public override void OnReceive(string action)
        {
            base.OnReceive(action);
            // A screen-on event clears the manual-off flag, so the display is no longer treated as
            // switched off by the app.
            if(action.Equals(screenOnIntent))
            {
                manuallyOffScreen = false;
            }
        }


    }
}
