/*
 * Holds the diagnostic listener setup received as an SMDP message. It passes the parsed per-reason
 * configurations to the service through ConfigureAction and marks itself modified when the message
 * text changes.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;


namespace Cyritro.Service.Diagnostic
{
	public class DiagnosticSetupMessage : StatePersist
	{
		public class DiagnosticEventListenerConfiguration
		{
			public DiagnosticMessage.EventReasonEnum EventReason;
			public bool Enabled { get; set; }
			public int Interval { get; set; }
			public String OptionalExtraSetting {get; set;}
		}

		internal Action<List<DiagnosticEventListenerConfiguration>> ConfigureAction;

		private SmdpMessage _smdp;

		private List<DiagnosticEventListenerConfiguration> DiagnosticEventListeners = new List<DiagnosticEventListenerConfiguration>();


		public DiagnosticSetupMessage()
		{

		}

		public override string ToString()
		{
			List<string> data = new List<string>();
			// Returns the stored message's fields from index 4 onward, joined with commas.
			for (int i = 4; i < _smdp.Fields.Length; i++)
			{
				data.Add(_smdp.Fields[i]);
			}
			return string.Join(",", data.ToArray());
		}

		public override void ParseMessage(string msgType, SmdpMessage smdp)
		{
			// The previous text is kept to detect changes; _smdp is replaced before validation, so
			// even a rejected message becomes the stored one.
			String oldV = _smdp?.ToString() ?? String.Empty;
			_smdp = smdp;
			int index = 5;
			// Configuration entries start at field 5, so at least one entry is required.
			if (smdp.Count < index + 1)
			{
				smdp.Reason = SmdpMessage.AckReason.DataFormatError;
				return;
			}
			try
			{
				DiagnosticEventListeners.Clear();
				for (int i = index; i < smdp.Count; i++)
				{
					// Each entry has the form reason/enabled/interval with an optional fourth
					// part; "7/1/0/40" gives BatteryHealthLevelA, enabled, interval 0 and optional
					// setting "40". Only "1" counts as enabled.
					String[] data = smdp[i].ToString().Split('/');
					if (data.Length < 3)
					{
						// A bad entry aborts after the list has been cleared and partly refilled,
						// and ConfigureAction is not called.
						smdp.Reason = SmdpMessage.AckReason.DataFormatError;
						return;
					}

					DiagnosticMessage.EventReasonEnum reason = (DiagnosticMessage.EventReasonEnum)int.Parse(data[0]);
					bool enabled = (data[1].ToString() == "1") ? true : false;
					int interval = int.Parse(data[2]);
					String optionalSetting = String.Empty;
					if(data.Length >= 4)
					{
						optionalSetting = data[3].ToString();
					}
					DiagnosticEventListeners.Add(new DiagnosticEventListenerConfiguration
					{
						EventReason = reason,
						Interval = interval,
						Enabled = enabled,
						OptionalExtraSetting = optionalSetting,
					});
				}

				ConfigureAction?.Invoke(DiagnosticEventListeners);
				if (!oldV.Equals(smdp?.ToString()))
				{
					Modified = true;
				}
			}
			catch (FormatException)
			{
				smdp.Reason = SmdpMessage.AckReason.DataFormatError;
			}
		}
	}
}
