/*
 * Shared base for diagnostic listeners. It looks up the device states they watch, keeps a
 * per-listener event counter in the ini section named by TAG, and uses Interval to decide whether
 * a checked event is sent.
 */
using System;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Diagnostic.Listeners
{
	public abstract class BaseListener : IDiagnosticEventListener, IService
	{
		protected string TAG;
		public string Name => TAG;
		protected const string EventCountIniKey = "EventCount";
		public int Interval { get; set; }
		public int EventCounter { get; set; }
		public bool Running { get; set; }
		public DateTime LastEventDateTime { get; set; }
		protected IniSector ListenerIniSector;
		public DiagnosticService DiagnosticService { get; private set; }
		protected IniFile Config;
		protected readonly IntState BatteryPercentageState;
		protected readonly BoolState IgnitionState;
		protected readonly BoolState PowerOnState;
		protected readonly State<double> BatteryTrend;
		public int Order => 0;

		public BaseListener(DiagnosticService diagnosticService, IniFile config)
		{
			DiagnosticService = diagnosticService;
			Config = config;
			BatteryPercentageState = StateService.This.Find<IntState>("battery.percentage.int");
			IgnitionState = StateService.This.Find<BoolState>("ignition");
			PowerOnState = StateService.This.Find<BoolState>("power.on");
			BatteryTrend = StateService.This.Find<State<double>>("battery.trend.double");
		}

		/// <summary>
		/// Subclasses must set TAG before Start, because the counter section is chosen by it.
		/// </summary>
		public virtual void Start()
		{
			ListenerIniSector = Config[TAG];
			EventCounter = ListenerIniSector.GetInt(EventCountIniKey, 0);
			Running = true;
		}

		public virtual void Stop()
		{
			Running = false;
		}

		public virtual void ConfigureOptionalSetting(string optionalSetting)
		{

		}

		/// <summary>
		/// Counts every checked event but sends only when at least Interval minutes have passed
		/// since the last send; with Interval 1 and 30 s since then, the call only increments.
		/// Unless a subclass sets LastEventDateTime, the first call always sends because it starts
		/// at DateTime.MinValue. Each send resets the counter to 0.
		/// </summary>
		protected virtual void CheckSendEvent(String[] extra = null, object data = null)
		{
			EventCounter += 1;
			ListenerIniSector.SetInt(EventCountIniKey, EventCounter);
			var timeIntervalInMin = DateTime.UtcNow - LastEventDateTime;
			if (timeIntervalInMin.TotalMinutes >= Interval)
			{
				SendEvent(extra, data);
				LastEventDateTime = DateTime.UtcNow;
				Reset();
			}
		}

		protected void SendEvent(DiagnosticMessage.EventReasonEnum reason, String[] extra = null, object data = null)
		{
			// The count that is sent is the number accumulated since the previous send, including
			// the current event.
			DiagnosticService.Send(reason, EventCounter, extra, data);
		}

		protected void Reset()
		{
			EventCounter = 0;
			ListenerIniSector.SetInt(EventCountIniKey, EventCounter);
		}

		protected abstract void SendEvent(string[] extra = null, object data = null);
	}

}
