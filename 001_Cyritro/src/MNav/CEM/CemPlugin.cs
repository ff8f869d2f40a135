/*
 * Creates the CEM plugin. Its constructor replays any SM.49 message stored in the CEM config
 * sector through the parser while Initialising is set, which fills Settings before Start attaches
 * the CemMonitor.
 */
using Android.App;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.CEM
{
	class CemPlugin : Plugin
	{
		public const string CemSector = "CEM";
		public const string CemKey = "SM.49";

		CemMonitor cemMonitor;

		public CemPlugin() : base ("CEM")
		{
			Initialising = true;
			Settings = new Sm49Message(this);
			Config = RuntimeEnvironment.This.Config[CemSector];
			string smdpString = Config.GetValue(CemKey);
			if (!string.IsNullOrEmpty(smdpString))
			    SmdpParser.This.Parse(SmdpMessage.Parse(smdpString, false));
			Initialising = false;
		}

		public override void Start()
		{
			// The monitor is created only on Start, so SE3 handling and the ES command wait until
			// the plugin starts.
			cemMonitor = new CemMonitor(this);
		}

		public IniSector Config { get; private set;}
		public bool Initialising { get; set;}
		public Sm49Message Settings { get; private set; }
		public bool Enabled {get { return Settings.Enabled; }}
	}
}
