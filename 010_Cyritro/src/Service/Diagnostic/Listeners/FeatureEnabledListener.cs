/*
 * Tracks four features (DVIR, ELD driver ID, WfRpm, training videos) through two sets of shared
 * integer states, config and setup. It raises a FeatureMissing diagnostic when a feature's config
 * falls to Disabled or Undef after having been on. For each feature, the config and setup handlers
 * read and write the same INI key, so the last value from either side becomes the baseline for the
 * next comparison. Start seeds both sets from the INI before subscribing, and Stop unsubscribes
 * all eight handlers.
 */
using System.Linq;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Service.Diagnostic.Listeners
{
	class FeatureEnabledListener : BaseListener
	{
		public FeatureEnabledListener (DiagnosticService diagnosticService, IniFile config)
				 : base (diagnosticService, config)
		{
			TAG = "FeatureEnabledListener";

			configDvir = StateService.This.Find<IntState> ("diag.config.state.dvir");
			configEldDrvId = StateService.This.Find<IntState> ("diag.config.state.eld.drv.id");
			configWfRpm = StateService.This.Find<IntState> ("diag.config.state.wf.rpm");
			configVideos = StateService.This.Find<IntState> ("diag.config.state.videos");

			setupDvir = StateService.This.Find<IntState> ("diag.setup.msg.dvir");
			setupEldDrvId = StateService.This.Find<IntState> ("diag.setup.msg.eld.drv.id");
			setupWfRpm = StateService.This.Find<IntState> ("diag.setup.msg.wf.rpm");
			setupVideos = StateService.This.Find<IntState> ("diag.setup.msg.videos");
		}

		#region BaseListener

		public override void Start ()
		{
			base.Start ();

			//Load and set setting values to state variables
			configDvir.Value = ListenerIniSector.GetInt (INI_KEY_FEATURE_STATE_DVIR, -1);
			// As with the line above, a missing key loads as -1, which is IniState.Undef.
			configEldDrvId.Value = ListenerIniSector.GetInt (INI_KEY_FEATURE_STATE_ELD_DRIVER_ID, -1);
			configWfRpm.Value = ListenerIniSector.GetInt (INI_KEY_FEATURE_STATE_WF_RPM, -1);
			configVideos.Value = ListenerIniSector.GetInt (INI_KEY_FEATURE_STATE_TRAINING_VIDEOS, -1);

			// The setup states copy the loaded config values, so both sides start out equal.
			setupDvir.Value = configDvir.Value;
			setupEldDrvId.Value = configEldDrvId.Value;
			setupWfRpm.Value = configWfRpm.Value;
			setupVideos.Value = configVideos.Value;
			//register for state changes
			configDvir.StateChanged += OnConfigDvir;
			// Handlers are attached only after every state has been seeded, so loading from the
			// INI does not itself trigger config or setup handling.
			configEldDrvId.StateChanged += OnConfigEldDrvId;
			configWfRpm.StateChanged += OnConfigWfRpm;
			configVideos.StateChanged += OnConfigVideos;
			setupDvir.StateChanged += OnSetupDvir;
			setupEldDrvId.StateChanged += OnSetupEldDrvId;
			setupWfRpm.StateChanged += OnSetupWfRpm;
			setupVideos.StateChanged += OnSetupVideos;
		}

		public override void Stop ()
		{
			base.Stop ();
			configDvir.StateChanged -= OnConfigDvir;
			configEldDrvId.StateChanged -= OnConfigEldDrvId;
			configWfRpm.StateChanged -= OnConfigWfRpm;
			configVideos.StateChanged -= OnConfigVideos;
			setupDvir.StateChanged -= OnSetupDvir;
			setupEldDrvId.StateChanged -= OnSetupEldDrvId;
			setupWfRpm.StateChanged -= OnSetupWfRpm;
			setupVideos.StateChanged -= OnSetupVideos;
		}
		#endregion

		/// <summary>
		/// Compares a new config value with the one last stored under the feature's INI key, which
		/// setup messages also write. It then stores the new value and sends FeatureMissing only
		/// when the value drops from on to Disabled or Undef.
		/// </summary>
		void OnConfigGeneral (Feature feature, string iniKeyFeatureState, int config)
		{
			// A missing key counts as Undef, so the first config value ever seen is stored without
			// raising an event.
			int last = ListenerIniSector.GetInt (iniKeyFeatureState, (int)IniState.Undef);
			if (last == config)
				return;
			// The value is stored before the checks below, so every change becomes the new
			// baseline even when nothing is sent.
			ListenerIniSector.SetInt (iniKeyFeatureState, config);

			string[] extra;

			// Any previous value other than -1 or 0, including numbers outside IniState, counts as
			// on and continues to the next check.
			switch ((IniState)last) {
			case IniState.Undef:
			case IniState.Disabled:
				return;
			default:
				break;
			}

			// Example: stored 1 and new config 2 hits the default branch, is logged, and sends
			// nothing. Stored 1 and new config 0 breaks out and goes on to send.
			switch ((IniState)config) {
			case IniState.Undef:
			case IniState.Disabled:
				break;
			default:
				Logger.Debug (this, string.Format ("Practically impossible: Config went from {0} to {1}, without setup message informing us.", last, config));
				return;
			}

			// Example: Dvir going from 1 to 0 gives the extras {"Dvir", "1", "0"}, which pass
			// through CheckSendEvent to SendEvent.
			extra = new string[]{ feature.ToString (), last.ToString (), config.ToString () };
			CheckSendEvent (extra);
		}
		#region implemented abstract members of BaseListener
		protected override void SendEvent (string[] extra = null, object data = null)
		{
			// Passes extra through as the event details with the FeatureMissing reason; data is
			// ignored.
			SendEvent (DiagnosticMessage.EventReasonEnum.FeatureMissing, extra);
		}
		#endregion

		void OnConfigDvir (int config)
		{
			OnConfigGeneral (Feature.Dvir, INI_KEY_FEATURE_STATE_DVIR, config);
		}

		void OnConfigEldDrvId (int config)
		{
			OnConfigGeneral (Feature.EldDrvId, INI_KEY_FEATURE_STATE_ELD_DRIVER_ID, config);
		}

		void OnConfigWfRpm (int config)
		{
			OnConfigGeneral (Feature.WfRpm, INI_KEY_FEATURE_STATE_WF_RPM, config);
		}

		void OnConfigVideos (int config)
		{
			OnConfigGeneral (Feature.Videos, INI_KEY_FEATURE_STATE_TRAINING_VIDEOS, config);
		}

		/// <summary>
		/// Records a setup value under the same key that OnConfigGeneral compares against. Example:
		/// setup changes to 1, storing 1; a later config change to 0 then finds last = 1 and sends
		/// the event.
		/// </summary>
		void OnSetupGeneral (Feature feature, string iniKeyFeatureState, int newSetupMsgField)
		{
			int currSetupMsgField = ListenerIniSector.GetInt (iniKeyFeatureState, (int)IniState.Undef);
			// An unchanged value is neither written nor logged.
			if (currSetupMsgField == newSetupMsgField)
				return;
			ListenerIniSector.SetInt (iniKeyFeatureState, newSetupMsgField);

			Logger.Debug (this, string.Format ("New setup message state detected for {0}. Was {1}, now {2}", feature.ToString (), currSetupMsgField, newSetupMsgField));
		}

		void OnSetupDvir (int setupMsgField)
		{
			OnSetupGeneral (Feature.Dvir, INI_KEY_FEATURE_STATE_DVIR, setupMsgField);
		}

		void OnSetupEldDrvId (int setupMsgField)
		{
			OnSetupGeneral (Feature.EldDrvId, INI_KEY_FEATURE_STATE_ELD_DRIVER_ID, setupMsgField);
		}

		void OnSetupWfRpm (int setupMsgField)
		{
			OnSetupGeneral (Feature.WfRpm, INI_KEY_FEATURE_STATE_WF_RPM, setupMsgField);
		}

		void OnSetupVideos (int setupMsgField)
		{
			OnSetupGeneral (Feature.Videos, INI_KEY_FEATURE_STATE_TRAINING_VIDEOS, setupMsgField);
		}

		#region ini constants
		/// <summary>
		/// Each key is shared by the config handler and the setup handler of one feature.
		/// </summary>
		const string INI_KEY_FEATURE_STATE_DVIR = "FeatureStateDvir";
		const string INI_KEY_FEATURE_STATE_ELD_DRIVER_ID = "FeatureStateEldDriverId";
		const string INI_KEY_FEATURE_STATE_WF_RPM = "FeatureStateWfRpm";
		const string INI_KEY_FEATURE_STATE_TRAINING_VIDEOS = "FeatureStateTrainingVideos";
		#endregion

		/// <summary>
		/// The feature name enters the event extras through ToString.
		/// </summary>
		enum Feature
		{
			None,
			Dvir,
			EldDrvId,
			WfRpm,
			Videos
		}

		/// <summary>
		/// These match the integers stored in the INI. In OnConfigGeneral, Enabled (1) and Extended
		/// (2) both count as on.
		/// </summary>
		enum IniState
		{
			Undef = -1,
			Disabled,
			Enabled,
			Extended
		}

		/// <summary>
		/// Config states are seeded from the INI and watched for a drop to Disabled or Undef.
		/// </summary>
		IntState configDvir;
		IntState configEldDrvId;
		IntState configWfRpm;
		IntState configVideos;

		/// <summary>
		/// Setup states start as copies of the config values; their changes only refresh the stored
		/// baseline and write a log entry.
		/// </summary>
		IntState setupDvir;
		IntState setupEldDrvId;
		IntState setupWfRpm;
		IntState setupVideos;
	}
}
