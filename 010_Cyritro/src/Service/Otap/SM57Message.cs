/*
 * Holds a URL and a period received in "SM.57" server messages, keeps both in the "SM57"
 * configuration section and answers "Q.SM.57" queries with its ToString form. Each successful
 * parse raises SM57StateChanged, as does a short message, which clears both values.
 */
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;
using System;
using Evteza.Diagnostics;
using Evteza.Misc;

namespace Cyritro.Service.Otap
{
	public class SM57Message
	{
		public static event EventHandler SM57StateChanged;

		IniSector SM57Setting;
		int periodInSeconds;
		string url;

		const int NumOfFields = 6;
		const string PeriodKey="PeriodKey";
		const string UrlKey = "UrlKey";

		public int Period
		{
			get { return periodInSeconds; }
			set {
				// Skips the config write when the value is unchanged, so the constructor's
				// assignment of a stored 0 writes nothing.
				if (periodInSeconds == value) {
					return;
				}
				periodInSeconds = value; 
				SM57Setting.SetInt(PeriodKey,value);
			}
		}

		public string Url
		{
			get { return url; }
			set {
				if (url == value) {
					return;
				}
				url = value;
				SM57Setting.SetValue(UrlKey,value);
			}
		}

		public SM57Message()
		{
			SmdpDispatcher.This.Add("SM.57", Parse);
			SmdpDispatcher.This.Add("Q.SM.57", (t, s) => { SmdpBroker.SendQueryMessage(s, this);});

			this.SM57Setting = RuntimeEnvironment.This.Config["SM57"];

			this.Period = this.SM57Setting.GetInt(PeriodKey, 0);
			this.url = this.SM57Setting.GetValue(UrlKey, "");
		}

		protected virtual void OnSateChanged()
		{
			if (SM57StateChanged != null) 
			{
				SM57StateChanged(this,EventArgs.Empty);
			}
		}

		public void Parse(string msgId, SmdpMessage smdp)
		{
			if (smdp.Count < NumOfFields)
			{
				this.Url="";
				this.Period=0;
				OnSateChanged();
				return;
			}

			try
			{
				this.Url = smdp[5];
				var period = NumericHelper.ToDouble(smdp[6],0);

				// The period arrives in hours and may be fractional: 1.5 becomes 5400 seconds.
				this.Period = (int)(period * 60 * 60);

				OnSateChanged();
			}
			catch (FormatException fe)
			{
				smdp.Reason = SmdpMessage.AckReason.IncorrectValue;
				Logger.Error("SM57Message", "FormatException: "+fe.ToString());
			}
		}
		
		public override string ToString()
		{
			// Converts back to whole hours by integer division, so 5400 seconds gives 1.
			return string.Format("57,{0},{1}",
					this.url,
					this.periodInSeconds / 3600
					);
		}
	}
}
