/*
 * Raises a PowerSupplyConnected diagnostic when the base power listener reports power on and the
 * battery percentage state is above zero. The reason sent comes from the PowerEvent override.
 */
using System.Collections.Generic;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class PowerSupplyConnectedListener : PowerSupplyListener
	{
		public PowerSupplyConnectedListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "DiagnosticPowerSupplyConnectedListener";
		}

		#region PowerSupplyListener

		protected override void OnPowerOnChanged (bool powerOn)
		{
			// A battery reading of zero or below suppresses the event even when power comes on.
			if (powerOn && BatteryPercentageState.Value > 0) {
				CheckSendEvent ();
			}
		}

		protected override DiagnosticMessage.EventReasonEnum PowerEvent {
			get {
				return DiagnosticMessage.EventReasonEnum.PowerSupplyConnected;
			}
		}

		List<PowerSupplyConnectedListenerInfoObject> infoObjects = new List<PowerSupplyConnectedListenerInfoObject> ();

		protected class PowerSupplyConnectedListenerInfoObject: DiagnosticInfoObject
		{
		}

		#endregion
	}
}
