/*
 * Holds the post-speed settings: an on/off flag, a choice between a fixed speed margin and a
 * percentage of the posted speed, and a tolerance in tenths. SM65Message fills these from "SM.65"
 * server messages and answers "Q.SM.65" queries. It stores the accepted message text under the
 * "OverSpeed" configuration section and replays it at start-up. Changes to Enabled after start-up
 * are reported through PostSpeedSettingChanged.
 */
using System;
using Evteza;
using Evteza.IO;
using Evteza.Misc;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.PostSpeed
{
	public class PostSpeedParams
	{
		protected bool enabled;

		bool isFixed;
		int tolerance;

		public virtual bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public bool IsFixed
		{
			get { return isFixed; }
			set { isFixed = value; }
		}

		/// <summary>
		/// Tolerance: An integer between 0 and 500 = 0.0 Knots to 50.0 Knots 
		/// in 0.1 Knot increments
		/// </summary>
		/// <value>Owner tolerance</value>
		public int Tolerance
		{
			get { return tolerance; }
			set { tolerance = value; }
		}

		/// <summary>
		/// If an integer: 0 =0%, 1= 0.1% representation. 
		/// Scaled by 10. So a value of 50 = 5% percentage threshold, 
		/// 10 = 1%, 1=0.1%
		/// </summary>
		/// <value>Percentage</value>
		public double Percentage
		{
			get { return tolerance / 10.0; }
		}

		/// <summary>
		/// If Fixed: An integer between 0-500 (0.0 to 50.0 Knots) 
		/// in 0.1 Knot increments 
		/// </summary>
		/// <value>Speed threshold</value>
		public double SpeedThreshold
		{
			get { return tolerance / 10.0; }
		}

		/// <summary>
		/// Example with tolerance 50: fixed mode gives 5.0 knots; otherwise it is 5% of the posted
		/// speed, so 30 knots gives 1.5.
		/// </summary>
		public double GetSpeedThreshold(double postSpeed)
		{
			if (IsFixed)
			{
				return this.SpeedThreshold;
			}

			return postSpeed * this.Percentage / 100.0;
		}

		/// <summary>
		/// Assigns through the properties, so on an SM65Message a changed Enabled value fires its
		/// callback.
		/// </summary>
		public void Copy(PostSpeedParams postSpeedParams)
		{
			this.Enabled = postSpeedParams.Enabled;
			this.IsFixed = postSpeedParams.IsFixed;
			this.Tolerance = postSpeedParams.Tolerance;
		}

		public override string ToString()
		{
			return string.Format("65,{0},{1},{2}",
					MessageHelper.ToInt(Enabled),
					MessageHelper.ToInt(IsFixed),
					Tolerance
			);
		}
	}

	public class SM65Message : PostSpeedParams
	{
		const string SM65Key = "SM.65";

		internal readonly IniSector PspdConfig;

		public Action<bool> PostSpeedSettingChanged {get;set;}

		string sm65Text;
		bool initializing;

		#region implement 

		public override bool Enabled {
			get { return base.Enabled; }
			set {
				// Unchanged values, and changes made while the stored settings are replayed, do
				// not fire the callback.
				if (base.Enabled == value) {
					return;
				}

				base.Enabled = value;

				if (!initializing) {
					if (PostSpeedSettingChanged != null) {
						PostSpeedSettingChanged(value);
					}
				}
			}
		}

		#endregion

		public SM65Message()
		{
			SmdpDispatcher.This.Add(SM65Key, Parse);
			SmdpDispatcher.This.Add("Q." + SM65Key, (t, s) => { SmdpBroker.SendQueryMessage(s, this); });

			PspdConfig = RuntimeEnvironment.This.Config["OverSpeed"];

			Init();
		}

		void Init()
		{
			initializing = true;

			try
			{
				sm65Text = PspdConfig.GetValue(SM65Key, "");
				if (!string.IsNullOrEmpty(sm65Text))
				{
					// The stored text is prefixed and parsed as a server message so it runs
					// through Parse; initializing keeps this replay from saving or notifying.
					SmdpMessage smdp = SmdpMessage.Parse("SM," + sm65Text, true);
					Parse(SM65Key, smdp);
				}
			}
			finally
			{
				initializing = false;
			}
		}

		/// <summary>
		/// Scratch holder: all three fields are parsed here first, so a failing field leaves the
		/// live settings unchanged.
		/// </summary>
		PostSpeedParams tempParams = new PostSpeedParams();

		private void Parse(string msgType, SmdpMessage smdp)
		{
			try
			{
				tempParams.Enabled = smdp.GetBool(5, true);
				tempParams.IsFixed = smdp.GetBool(6, false);
				tempParams.Tolerance = smdp.GetInt(7, 0);
			}
			catch (Exception)
			{
				// A bad field disables the feature and rejects the message.
				this.Enabled = false;
				smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
			}

			if (smdp.Reason == SmdpMessage.AckReason.Ok)
			{
				Copy(tempParams);
			}

			if (initializing)
				return;

			// Nothing is written when the settings produce the same text that is already stored.
			if (sm65Text.Equals(ToString()))
			{
				return;
			}

			Save();
		}

		private void Save()
		{
			this.sm65Text = ToString();
			this.PspdConfig.SetValue(SM65Key, sm65Text);
		}
	}
}
