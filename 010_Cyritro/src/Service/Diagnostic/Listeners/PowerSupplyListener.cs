/*
 * Base for listeners that react to the power-on state. Start subscribes the abstract
 * OnPowerOnChanged and Stop unsubscribes it. SendEvent reports the subclass's PowerEvent reason.
 */
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
    public abstract class PowerSupplyListener : BaseListener
    {
        public PowerSupplyListener(DiagnosticService diagnosticService, IniFile config) :
        base(diagnosticService, config)
        {
        }

        public override void Start()
        {
            base.Start();
            PowerOnState.StateChanged += OnPowerOnChanged;
        }

        public override void Stop()
        {
            base.Stop();
            PowerOnState.StateChanged -= OnPowerOnChanged;
        }

        abstract protected void OnPowerOnChanged(bool powerOn);

        protected override void SendEvent(string[] extra = null, object data = null)
        {
            // The extra and data arguments are ignored; the only argument sent is the battery
            // percentage at the time of sending.
            SendEvent(PowerEvent, new string[] { BatteryPercentageState.Value.ToString() }, null);
        }

        abstract protected DiagnosticMessage.EventReasonEnum PowerEvent { get; }
    }
}
