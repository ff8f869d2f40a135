/*
 * Service contract for diagnostic listeners: an interval, an event counter and the last event
 * time, a running flag, the owning DiagnosticService, and a hook for an optional setting string.
 */
using System;
using Newtonsoft.Json.Linq;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Cyritro;
using Cyritro.Locations;

namespace Cyritro.Service.Diagnostic.Listeners
{
	interface IDiagnosticEventListener: IService
	{
		int Interval {
			get;
			set;
		}

		int EventCounter{ get; set; }

		DateTime LastEventDateTime{ get; set; }

		bool Running {
			get;
			set;
		}

		DiagnosticService DiagnosticService{ get; }

		void ConfigureOptionalSetting (String optionalSetting);
	}
}
