/*
 * Owns the diagnostic event listeners and turns their events into outgoing server messages.
 * Listener setup arrives as lists of per-reason configurations, either as built-in defaults (one
 * in the constructor, the rest in Start) or parsed by the setup message registered under id 71.
 * Each entry maps a reason to one listener type, which is created once and then started, retuned
 * or stopped. Listeners call Send, which copies the current GPS and ignition state into a
 * DiagnosticMessage and sends it; Stop halts every listener and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Locations;
using Cyritro.Service.Diagnostic.Listeners;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Diagnostic
{
	public class DiagnosticService : IService
	{
		private const string TAG = "DiagnosticService";

		internal readonly SettingStorage settingStorage;
		public Action<DiagnosticService> EventSentCompleted;

		private List<IDiagnosticEventListener> Listeners;
		private DiagnosticSetupMessage DiagnosticSetupMessage;
		private readonly BoolState ignitionState;

		/// <summary>
		/// Resolved on first use and cached for all instances; a null result is looked up again on
		/// the next access.
		/// </summary>
		private static IGpsProvider gpsProvider;
		public static IGpsProvider GpsProvider
		{
			get
			{
				if (gpsProvider == null)
				{
					gpsProvider = ServiceContainer.GetService<IGpsProvider>();
				}
				return gpsProvider;
			}
		}

		public string Name
		{
			get { return TAG; }
		}

		public int Order
		{
			get { return 100; }
		}

		internal IniFile config;

		public IniFile Config
		{
			get { return config; }
		}

		public DiagnosticService()
		{
			Listeners = new List<IDiagnosticEventListener>();
			DiagnosticSetupMessage = new DiagnosticSetupMessage();
			// Each parsed setup message calls back into this service to reconfigure the listeners.
			DiagnosticSetupMessage.ConfigureAction = ConfigureDiagnosticEventListeners;
			ignitionState = StateService.This.Find<BoolState>("ignition");
			settingStorage = new SettingStorage(RuntimeEnvironment.This.GetConfigFilePath("diag.smdp"));
			settingStorage.AddHandler(71, DiagnosticSetupMessage);
			var path = RuntimeEnvironment.This.GetConfigFilePath("diag.txt");
			// Listeners receive this ini file and keep their event counters in it, one section per
			// listener TAG.
			config = new AutoIniFile("diag", 1, 60);
			config.Load(path);
			List<DiagnosticSetupMessage.DiagnosticEventListenerConfiguration> cfgs =
				new List<DiagnosticSetupMessage.DiagnosticEventListenerConfiguration>
				{ CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.FeatureMissing, true, 0, "")
				};
			// Only the FeatureMissing listener runs from construction; its interval of 0 means
			// each of its CheckSendEvent calls sends.
			ConfigureDiagnosticEventListeners(cfgs);
		}

		private void ConfigureDiagnosticEventListeners(List<DiagnosticSetupMessage.DiagnosticEventListenerConfiguration> listeners)
		{
			// Any entry with reason None stops every existing listener and skips the rest of the
			// list; stopped listeners stay in Listeners and are reused if they are enabled later.
			if (listeners.Any(x => x.EventReason == DiagnosticMessage.EventReasonEnum.None))
			{
				StopAllListeners();
				return;
			}

			Type service = null;

			foreach(var configuration in listeners) {
				switch (configuration.EventReason)
				{
					case DiagnosticMessage.EventReasonEnum.AppShutdown:
						service = typeof(ShutdownListener);
						break;
					case DiagnosticMessage.EventReasonEnum.BatteryHealthLevelA:
						service = typeof(BatteryHealthLevelAPercentListener);
						break;
					case DiagnosticMessage.EventReasonEnum.BatteryHealthLevelB:
						service = typeof(BatteryHealthLevelBPercentListener);
						break;
					case DiagnosticMessage.EventReasonEnum.Disconnection:
						service = typeof(ConnectionListener);
						break;
					case DiagnosticMessage.EventReasonEnum.LostEMSData:
						service = typeof(EMSConnectionListener);
						break;
					case DiagnosticMessage.EventReasonEnum.PowerSupplyConnected:
						service = typeof(PowerSupplyConnectedListener);
						break;
					case DiagnosticMessage.EventReasonEnum.PowerSupplyDisconnected:
						service = typeof(PowerSupplyDisconnectedListener);
						break;
					case DiagnosticMessage.EventReasonEnum.FeatureMissing:
						service = typeof(FeatureEnabledListener);
						break;
					// An unmapped reason, such as Unused or an out-of-range cast value, returns at
					// once, so entries after it in the list are not applied.
					default:
						return;
				}
				ConfigureListenerService(service, configuration);
			}
		}

		private void StopAllListeners()
		{
			foreach (var listener in Listeners)
			{
				listener.Stop();
			}
		}

		private void ConfigureListenerService(Type serviceType, DiagnosticSetupMessage.DiagnosticEventListenerConfiguration config)
		{
			// There is at most one listener per concrete type; an existing instance is found by
			// exact type match and reused.
			var service = Listeners.Where(x => x.GetType() == serviceType).FirstOrDefault();
			if (!config.Enabled)
			{
				if (service != null)
					service.Stop();
				return;
			}

			if (service == null)
			{
				// Every listener type needs a constructor that takes this service and the ini
				// file.
				service = Activator.CreateInstance(serviceType, this, Config) as IDiagnosticEventListener;
				Listeners.Add(service);
			}
			// Interval and the optional setting are applied again on every configuration, even to
			// a running listener, and Start is called only when the listener is stopped.
			service.Interval = config.Interval;
			service.ConfigureOptionalSetting(config.OptionalExtraSetting);
			if (!service.Running)
			{
				service.Start();
			}
		}


		public SmdpOutMessage CreateMessageInstance(DiagnosticMessage.EventReasonEnum reason, int eventCounter, object data = null, String[] extra = null)
		{
			try
			{
				DiagnosticMessage smdpMessage = new DiagnosticMessage();
				smdpMessage.EventReason = reason;
				smdpMessage.Data = data;
				smdpMessage.GpsFix = (GpsProvider.GpsFix != 0);
				smdpMessage.Hdop = GpsProvider.Hdop;
				// Bearing is truncated to an integer, so GetBody writes no fractional heading.
				smdpMessage.Heading = (int)GpsProvider.Bearing;
				smdpMessage.Latitude = GpsProvider.Latitude;
				smdpMessage.Longitude = GpsProvider.Longitude;
				smdpMessage.Satellites = GpsProvider.Satellites;
				smdpMessage.HwStatus = ignitionState.Value;
				smdpMessage.EventCounter = eventCounter;
				int speed = 0;
				// Speed is read into an integer, so the one decimal that GetBody writes for speed
				// is always .0.
				GpsProvider.GetSpeed(ref speed);
				smdpMessage.Speed = speed;
				if (extra != null)
				{
					smdpMessage.Extra = extra;
				}
				string message = smdpMessage.ToString();
				// Formats the body as an "ED" server message; any exception is logged and null is
				// returned instead.
				return SmdpBroker.ToServer("ED", 1).Format(message);
			}
			catch (Exception e)
			{
				Evteza.Diagnostics.Logger.Error(this, e);
			}
			return null;
		}


		public void Send(DiagnosticMessage.EventReasonEnum reason, int eventCounter, String[] extra = null, object data = null)
		{
			try
			{
				// A null message is skipped, and EventSentCompleted fires afterwards whether or
				// not sending succeeded.
				CreateMessageInstance(reason, eventCounter, data, extra)?.Send();
			}
			catch (Exception e)
			{
				Evteza.Diagnostics.Logger.Error(this, e);
			}

			EventSentCompleted?.Invoke(this);
		}

		public void Start()
		{
			List<DiagnosticSetupMessage.DiagnosticEventListenerConfiguration> cfgs = new List<DiagnosticSetupMessage.DiagnosticEventListenerConfiguration>
			{
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.AppShutdown, true, 1, ""),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.LostEMSData, true, 1, ""),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.Disconnection, true, 1, ""),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.PowerSupplyConnected, true, 1, ""),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.PowerSupplyDisconnected, true, 1, ""),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.BatteryHealthLevelA, true, 0, "40"),
				CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum.BatteryHealthLevelB, true, 0, "20"),
			};
			// Defaults are configured before settingStorage.Load; a setup message parsed later
			// reconfigures the same listener instances through ConfigureAction. The battery
			// entries carry their thresholds, 40 and 20, as optional settings.
			ConfigureDiagnosticEventListeners(cfgs);
			settingStorage.Load();
		}

		private DiagnosticSetupMessage.DiagnosticEventListenerConfiguration CreateListenerConfiguration(DiagnosticMessage.EventReasonEnum reason, bool enabled,
			int interval, string optionalSetting = "")
		{
			return new DiagnosticSetupMessage.DiagnosticEventListenerConfiguration
			{
				Enabled = enabled,
				EventReason = reason,
				Interval = interval,
				OptionalExtraSetting = optionalSetting,
			};

		}

		public void Stop()
		{

			// Listeners stop before the settings are saved; they are not removed, so a later Start
			// reuses them.
			StopAllListeners();
			settingStorage.Save();
		}
	}
}
