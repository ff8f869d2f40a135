using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyritro.Locations;
using Cyritro.Service.ELD;
using Cyritro.Tests.Services;
using Evteza;
using Evteza.IO;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Tests.HoursOfService
{
	class FixedGps : IGpsProvider
	{
		public double Latitude { get { return 45.5; } }
		public double Longitude { get { return -73.6; } }
		public float Hdop { get { return 1.2f; } }
		public int GpsFix { get { return 1; } }
		public int Satellites { get { return 8; } }
		public double Bearing { get { return 90; } }
		public double LastValidLatitude { get { return 45.5; } }
		public double LastValidLongitude { get { return -73.6; } }
		public event Action<IGpsProvider> LocationUpdated { add { } remove { } }
		public bool GetSpeed(ref int kph) { return false; }
	}

	/// <summary>
	/// The ELD service on a fresh ELD database, with the GPS and popup services the app registers.
	/// Messages to the server are caught at the gateway entry; Receive hands the service an HS
	/// message from the server the way the SMDP parser does.
	/// </summary>
	class EldServiceHost : IDisposable
	{
		public readonly RecordingPopups Popups = new RecordingPopups();
		public readonly List<string> Sent = new List<string>();
		public readonly ELDService Service;
		readonly Action<object> entry = SmdpBase.GatewayEntry;

		public EldServiceHost()
		{
			if (RuntimeEnvironment.This.RootFolder == null)
				RuntimeEnvironment.This.RootFolder = Path.Combine(Path.GetTempPath(), "cyritro-eld-" + Guid.NewGuid().ToString("N"));
			File.Delete(RuntimeEnvironment.This.GetPath("data", "eld.db"));

			if (ServiceContainer.GetService<IScheduleTaskService>() == null)
				ServiceContainer.AddService<IScheduleTaskService>(new ScheduleTaskService(60000) { Enabled = false });
			ServiceContainer.AddService<IPopupService>(Popups);
			ServiceContainer.AddService<IGpsProvider>(new FixedGps());
			SmdpBase.GatewayEntry = o => { lock (Sent) Sent.Add(((SmdpBase)o).Text); };
			Service = new ELDService(new IniFile());
		}

		public T Table<T>()
		{
			return ServiceContainer.GetService<T>();
		}

		public void Receive(string body)
		{
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7,HS,{0}", body)));
		}

		/// <summary>
		/// The sent HS messages of the given kind, parsed.
		/// </summary>
		public List<SmdpMessage> SentHs(string kind)
		{
			lock (Sent)
				return Sent.Select(t => SmdpMessage.Parse(t)).Where(m => m.MessageType == "HS" && m[4] == kind).ToList();
		}

		/// <summary>
		/// Logs the driver in and answers as the server does with the driver's settings (US rules:
		/// 14 h shift, 11 h driving, 8-day log).
		/// </summary>
		public ELDDriverUser LoginConfirmed(string driverId, string pin)
		{
			Service.ProcessLogin(driverId, pin);
			Receive(DriverSettings(driverId, pin));
			return Service.GetDriver(driverId);
		}

		public static string DriverSettings(string driverId, string pin, string timeZone = "")
		{
			var fields = new List<string> { "5", driverId, pin, "L123", "01012030", "QC", "Ann", "Driver", "", "", "AVL1", "1001", "", "",
				"01012020", "", "", timeZone, "0", "US60", "8",
				"14", "ND", "10", "FS", "0", "", "0", "", "8", "FS",
				"8", "0", "NDFS", "30", "NFS",
				"11", "0", "8",
				"7", "60", "ND", "34", "F", "0", "0100", "0500", "0100", "0500",
				"13", "0", "2", "0",
				"0", "0", "0", "0", "0", "0", "0", "0", "150", "0", "0", "0", "0", "", "", "0",
				"15", "15", "10", "10", "10", "15", "15", "15", "0", "", "", "0", "14" };
			return string.Join(",", fields);
		}

		public void Dispose()
		{
			Service.Stop();
			Service.db.Dispose();
			SmdpBase.GatewayEntry = entry;
		}
	}
}
