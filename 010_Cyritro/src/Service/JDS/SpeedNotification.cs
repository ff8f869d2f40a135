/*
 * Keeps the speed-limit posting switch in step across the settings, a shared BoolState and
 * navigation, and forwards road speed limits as messages. SM.41 messages toggle the switch through
 * Parse.
 */
using Evteza;
using Evteza.Text.Smdp;

namespace Cyritro.Service.JDS
{
	public class SpeedNotification
	{
		private const int NumOfFields = 6;
		private const string PostSpeed = "PostSpeed";
		public const string PostSpeedNotification = "post.speed.notification";
		private BoolState postspeedEnabled;
		private readonly JdsService jds;

		private bool enabled;
		public SpeedNotification(JdsService jds)
		{
			this.jds = jds;
			enabled = jds.Setting.GetBool(PostSpeed, false);
			postspeedEnabled = StateService.This.Find<BoolState>(PostSpeedNotification);
			postspeedEnabled.Value = enabled;
			jds.Navigation.RoadSpeedLimitChanged = RoadSpeedLimitChanged;
			SmdpDispatcher.This.Add("SM.41", Parse);
		}

		private void RoadSpeedLimitChanged(int speedLimit)
		{
			// A limit of zero or below sends 'I,0,P,'; otherwise the limit is sent multiplied by
			// ten, so 60 gives 'I,1,P,600'.
			string message = speedLimit <= 0 ? "I,0,P," : "I,1,P,{0}".Format(speedLimit * 10);
			((SmdpBase)SmdpBroker.ToQube("X").Format(message)).Send();
		}

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				// On change, the value is mirrored to the state, saved to the settings and passed
				// to navigation.
				if (enabled == value)
					return;
				enabled = value;
				postspeedEnabled.Value = value;
				jds.Setting.SetBool(PostSpeed, enabled);
				jds.Navigation.EnabledSpeedNotification = value;
			}
		}

		private void Parse(string msgId, SmdpMessage smdp)
		{
			// Exactly six fields are required, with field 5 holding the switch; any parse failure
			// marks the message invalid.
			if (smdp.Count != NumOfFields)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalField;
				return;
			}

			try
			{
				Enabled = smdp.GetBool(5);
			}
			catch (System.Exception)
			{
				smdp.Reason = SmdpMessage.AckReason.InvalField;
			}
		}

		public override string ToString()
		{
			return "41,{0}".Format(enabled ? 1 : 0);
		}
	}
}
