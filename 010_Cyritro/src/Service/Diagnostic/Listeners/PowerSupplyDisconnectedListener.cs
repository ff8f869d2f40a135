/*
 * Raises a PowerSupplyDisconnected diagnostic after the base power listener reports power off. The
 * check runs later as a scheduled task, and power-on changes are ignored.
 */
using System.Collections.Generic;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class PowerSupplyDisconnectedListener : PowerSupplyListener
	{
		public PowerSupplyDisconnectedListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "DiagnosticPowerSupplyDisconnectedListener";
		}
		#region PowerSupplyListener

		protected override void OnPowerOnChanged (bool powerOn)
		{
			if (!powerOn) {
				//Defer the event send, to give 'IgnitionOff' time to appear.
				ServiceContainer.GetService<IScheduleTaskService> ().AddTask (1, t => {
					CheckSendEvent ();
				});
			}
		}

		protected override DiagnosticMessage.EventReasonEnum PowerEvent {
			get {
				return DiagnosticMessage.EventReasonEnum.PowerSupplyDisconnected;
			}
		}

		List<PowerSupplyDisconnectedListenerInfoObject> infoObjects = new List<PowerSupplyDisconnectedListenerInfoObject> ();

		protected class PowerSupplyDisconnectedListenerInfoObject: DiagnosticInfoObject
		{
		}

		#endregion
	}
}
