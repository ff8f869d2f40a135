/*
 * Raises the subclass's power event when the battery, while its trend is negative, drops across a
 * percentage threshold taken from the optional setting. Start subscribes to percentage changes and
 * Stop unsubscribes.
 */
using Evteza;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
    public abstract class BatteryHealthListener : BaseListener
    {
        protected int percentageThreshold;
        protected int lastPercentage;

        public BatteryHealthListener(DiagnosticService diagnosticService, IniFile config) :
        base(diagnosticService, config)
        {
        }

        public override void Start()
        {
            base.Start();
            BatteryPercentageState.StateChanged += OnBatterPercentageChanged;
        }

        public override void Stop()
        {
            base.Stop();
            BatteryPercentageState.StateChanged -= OnBatterPercentageChanged;
        }

        void OnBatterPercentageChanged(int currentPercentage)
        {
            // Fires only on a downward crossing: with threshold 20, going from 21 to 20 triggers,
            // but going from 20 to 19 does not.
            if (BatteryTrend.Value < 0 &&
                lastPercentage > percentageThreshold &&
                currentPercentage <= percentageThreshold)
            {
                Interval = 0;
                CheckSendEvent();
            }

            // A zero trend leaves the previous reading as the reference for the next crossing
            // check.
            if (BatteryTrend.Value != 0)
            {
                lastPercentage = currentPercentage;
            }
        }

        public override void ConfigureOptionalSetting(string optionalSetting)
        {
            base.ConfigureOptionalSetting(optionalSetting);

            // Non-numeric settings keep the current threshold.
            if (int.TryParse(optionalSetting, out var percentage))
            {
                this.percentageThreshold = percentage;
            }
        }

        protected override void SendEvent(string[] extra = null, object data = null)
        {
            // The extra and data arguments are ignored; the current percentage and the threshold
            // are sent instead.
            SendEvent(PowerEvent, new string[] { BatteryPercentageState.Value.ToString(), percentageThreshold.ToString() }, null);
        }

        abstract protected DiagnosticMessage.EventReasonEnum PowerEvent { get; }
    }
}
