/*
 * Exposes an on/off speed setting (velocity and delay) as a service and stores it in AppSettings
 * under a "vim" element. Load and Save read and write that element. A VimMonitor is created only
 * in LoadCompletion, so OverSpeed stays false until then. Each change to the setting clears the
 * monitor's over-speed state and, if AppSettings is marked modified, saves the settings,
 * re-enabling the feature alert when the setting is on. VirtualSpeedSource is a speed source whose
 * value is set or logged through NMEA "vim" and SMDP "dbgvim" messages.
 */
using System;
using System.Linq;
using Cyritro.VIM;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;
using Evteza.Text.Smdp;
using Evteza.Xml;


namespace Cyritro.VIM
{
	public class VimService : IService, IXmlSetting
	{
		VimMonitor vimMonitor;
		readonly SM48Message vimSettingMessage;

		public SM48Message VimSettingMessage { get { return vimSettingMessage; } }
        public IPopupService PopupService { get; private set; }

		public const string VimOverSpeed = "vim.speed.over";
		public const string VimIgnitionOn = "vim.ignition.on";

		public VimService(IPopupService popupService)
		{
			PopupService = popupService;
			vimSettingMessage = new SM48Message();
		    
            // Registers this object under the same "vim" name that Load checks and Save writes.
            AppSettings.This.Add("vim", this);

			// reset over-speed event when the setting changes
			vimSettingMessage.StateChanged += (s, e) =>
			{
				// Clears the over-speed state quietly whenever the setting changes. This is skipped if
				// the change arrives before LoadCompletion has created the monitor.
				if (vimMonitor != null) vimMonitor.overSpeed.SetValue(false, false);

				// Saves only when AppSettings reports a modification. Setting
				// IsFeatureAlertEnabled may save first, because its setter saves when the value
				// changes.
				if (AppSettings.This.Modified)
				{
					//user changed VIM setting to ON so enable feature alert
					if (vimSettingMessage.Activated)
						IsFeatureAlertEnabled = true;

					AppSettings.This.Save();
				}
			};
		}

		#region " IService "
		public bool Enabled { get { return vimSettingMessage.Activated; } }

		/// <summary>
		/// Stored under "vim.feature.alert.enabled" and treated as true when GetBool cannot read
		/// it. The setter compares against that same default, so setting true while the key is
		/// missing writes and saves nothing.
		/// </summary>
		public bool IsFeatureAlertEnabled
		{
			get
			{
				var enabled = true;
				if (!AppSettings.This.GetBool("vim.feature.alert.enabled", ref enabled)) enabled = true;
				return enabled;
			}
			set
			{
				var current = true;
				if (!AppSettings.This.GetBool("vim.feature.alert.enabled", ref current)) current = true;

				if (current != value)
				{
					current = value;
					AppSettings.This.SetValue("vim.feature.alert.enabled", current);
					AppSettings.This.Save();
				}
			}
		}

		public int Velocity { get { return vimSettingMessage.Velocity; } }
	    public int DelayTime { get { return vimSettingMessage.DelayTime; } }
	    /// <summary>
	    /// Returns false before LoadCompletion has created the monitor.
	    /// </summary>
	    public bool OverSpeed { get { return vimMonitor != null && vimMonitor.SpeedOver; } }
        #endregion

		#region " IXmlSetting "
		/// <summary>
		/// Ignores any element not named "vim". Each value is applied only when it reads
		/// successfully, so a missing value keeps its current setting.
		/// </summary>
		public void Load(XmlParser xml)
		{
			if (xml.Name == "vim")
			{
				var v = false;
				if (xml.Read("enable", ref v)) vimSettingMessage.SetActive(v);

				var i = 0;
				if (xml.Read("velocity", ref i)) vimSettingMessage.SetVelocity(i);

				var d = 0;
				if (xml.Read("delay", ref d)) vimSettingMessage.SetDelayTime(d);
			}
		}

		public void Save(XmlParser xml)
		{
			// Writes the same three names that Load reads, so a saved element loads back
			// unchanged.
			xml.XmlDataWriter.WriteStartElement("vim");
			xml.Write("enable", vimSettingMessage.Activated);
			xml.Write("velocity", vimSettingMessage.Velocity);
			xml.Write("delay", vimSettingMessage.DelayTime);
			xml.XmlDataWriter.WriteEndElement();
		}
		#endregion
		public string Name { get { return "VIM"; } }

		public void Start()
		{
			// do nothing 
		}

		public void Stop()
		{
			AppSettings.This.Save();
		}

		public int Order { get { return 0; } }

		/// <summary>
		/// Must run before OverSpeed can report true and before setting changes reach the monitor.
		/// </summary>
		public void LoadCompletion()
		{
			vimMonitor = new VimMonitor(this);
			vimMonitor.SetSourcePriority();
			
		}
	}

	public class VirtualSpeedSource : SpeedSource
	{
		private int speed;
		public VirtualSpeedSource()
		{
			NmeaDispatcher.This.Add("vim", Test);
			SmdpDispatcher.This.Add("dbgvim", TestSmdp);
            
		}
        /// <summary>
        /// Returns early when there are fewer than 3 fields. Field 2 is a command: 1 sets the speed
        /// from field 3, 2 logs the current speed, and any other value is ignored.
        /// </summary>
        private void Test(string k, NmeaDataMessage n) 
		{
			if (n.Count < 3) return;

			switch (n.GetInt(2))
			{
				case 1: speed = n.GetInt(3); break;
				case 2: Logger.Debug(this, "Speed: " + speed);break;
			}
		}

		/// <summary>
		/// Same commands as Test, shifted by two: the command is in field 4 and the speed in field
		/// 5, and at least 6 fields are required.
		/// </summary>
		private void TestSmdp(string k, SmdpMessage n)
		{
			if (n.Count < 6) return;

			switch (n.GetInt(4))
			{
				case 1: speed = n.GetInt(5); break;
				case 2: Logger.Debug(this, "Speed: " + speed);break;
			}
		}
		
		/// <summary>
		/// Always reports available, so GetSpeed returns the last injected value, which starts at
		/// 0.
		/// </summary>
		public override bool Available { get { return true; } }

		public override int GetSpeed()
		{
			return speed;
		}
	}
}
