/*
 * Holds the S.85 settings, which switch geofence over-speed monitoring and the terminal alert
 * popup on or off. The constructor registers handlers for setting and querying S.85 and then loads
 * the persisted text from the "OverSpeed" config section. When a later parse changes the settings,
 * the new text is saved and OverSpeedAlertSettingChanged is raised.
 */
using System;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.IO;

namespace Cyritro.Qube
{
	public class GeofenceOverSpeedMessage
	{
		private const string S85Key = "S.85";
		private string s85Text;
		private bool initializing;

		public bool EnableGeoOverSpeed { get; set; }
	
		public bool EnableMdtAlert { get; set; }

		public Action<GeofenceOverSpeedMessage> OverSpeedAlertSettingChanged {get; set;}

		public GeofenceOverSpeedMessage()
		{
			SmdpDispatcher.This.Add(S85Key, Parse);
			SmdpDispatcher.This.Add("Q." + S85Key, (t, s) => {SmdpBroker.SendQueryMessage(s, this); });

			Init();
		}

		private void Init()
		{
			var config = RuntimeEnvironment.This.Config["OverSpeed"];

			// This flag stops the parse of stored text from writing it back or raising the change
			// callback.
			initializing = true;

			try
			{
				s85Text = config.GetValue(S85Key, "");
				if ( !string.IsNullOrEmpty(s85Text) )
				{
					// The stored text is what ToString produced, without the leading "S," that a
					// received message carries, so the prefix is added before parsing.
					var ack = SmdpMessage.Parse("S," + s85Text, true);
					Parse(S85Key, ack);
				}
			}
			finally
			{
				initializing = false;
			}
		}
		
		private void Parse(string msgType, SmdpMessage smdp){
			try{
				EnableGeoOverSpeed = smdp.GetBool(5, false);
				EnableMdtAlert = smdp.GetBool(6, false);
			}catch(Exception){
				EnableGeoOverSpeed = false;

				smdp.Reason = SmdpMessage.AckReason.InvalidArgument;
			}

			if (initializing) return;

			if (!s85Text.Equals(ToString()))
			{
				s85Text = ToString();
				RuntimeEnvironment.This.Config["OverSpeed"].SetValue(S85Key, s85Text);

				if (OverSpeedAlertSettingChanged != null) OverSpeedAlertSettingChanged(this);
			}
		}
		
		public override string ToString()
		{
			return string.Format("85,{0},{1}", 
				EnableGeoOverSpeed ? 1: 0,
				EnableMdtAlert ? 1 : 0);
		}

	}
}
