/*
 * Contract for turning the display on and off, where turning it on names the power case that
 * caused it; the file also lists black-screen states.
 */
using Android.Content;
using Cyritro.Services;
using Evteza.Diagnostics;
using Evteza.Text;

namespace Cyritro.Pwm
{
    public interface IScreenManager
    {
        bool IsScreenOn { get; }
        void TurnOffDisplay();
        void TurnOnDisplay(PowerCase n);
    }

    public enum PowerCase { IgnitionOn, IgnitionOff, PowerOff, PowerOn, Test, MainActivity, Other }

    enum BlackScreenState { None, Prepare, Popup }
  
   
}
