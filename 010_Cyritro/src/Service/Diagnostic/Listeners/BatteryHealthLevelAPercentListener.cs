/*
 * Configures the shared battery health listener for the BatteryHealthLevelA reason under its own
 * ini section, with percentageThreshold 40 and lastPercentage starting at 100; DiagnosticService's
 * defaults also pass "40" as its optional setting.
 */
using Evteza;
using Evteza.Diagnostics;
using Newtonsoft.Json;
using Evteza.IO;
using System.Collections.Generic;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class BatteryHealthLevelAPercentListener : BatteryHealthListener
	{
		public BatteryHealthLevelAPercentListener(DiagnosticService diagnosticService, IniFile config) : base(diagnosticService, config)
		{
			this.TAG = "DiagnosticBatteryHealthLevelAPercentListener";
			percentageThreshold = 40;
			lastPercentage = 100;
		}

		protected override DiagnosticMessage.EventReasonEnum PowerEvent => DiagnosticMessage.EventReasonEnum.BatteryHealthLevelA;

		private List<BatteryHealthLevelAPercentListenerInfoObject> infoObjects = new List<BatteryHealthLevelAPercentListenerInfoObject>();

		protected class BatteryHealthLevelAPercentListenerInfoObject : DiagnosticInfoObject
		{

		}

	}
}
