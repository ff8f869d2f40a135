/*
 * Configures the shared battery health listener for the BatteryHealthLevelB reason under its own
 * ini section, with percentageThreshold 20 and lastPercentage starting at 100; DiagnosticService's
 * defaults also pass "20" as its optional setting.
 */
using Evteza;
using Evteza.Diagnostics;
using Newtonsoft.Json;
using Evteza.IO;
using System.Collections.Generic;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public class BatteryHealthLevelBPercentListener : BatteryHealthListener
	{
		public BatteryHealthLevelBPercentListener(DiagnosticService diagnosticService, IniFile config) : base(diagnosticService, config)
		{
			this.TAG = "DiagnosticBatteryHealthLevelBPercentListener";
			percentageThreshold = 20;
			lastPercentage = 100;
		}

		protected override DiagnosticMessage.EventReasonEnum PowerEvent => DiagnosticMessage.EventReasonEnum.BatteryHealthLevelB;

		private List<BatteryHealthLevelBPercentListenerInfoObject> infoObjects = new List<BatteryHealthLevelBPercentListenerInfoObject>();

		protected class BatteryHealthLevelBPercentListenerInfoObject : DiagnosticInfoObject
		{

		}

	}
}
