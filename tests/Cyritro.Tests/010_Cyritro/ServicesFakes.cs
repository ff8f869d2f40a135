using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cyritro.Data;
using Cyritro.Language;
using Cyritro.Service.Messaging;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Tests.Services
{
	/// <summary>
	/// Popups the services raise, by name.
	/// </summary>
	class RecordingPopups : IPopupService
	{
		public readonly List<Tuple<string, object>> Raised = new List<Tuple<string, object>>();

		public void Add<T>(string name, Action<T> action) { }

		public void Add(string name, Action action) { }

		public void Popup<T>(string name, T args) { lock (Raised) Raised.Add(Tuple.Create(name, (object)args)); }

		public void Popup(string name) { Popup<object>(name, null); }

		public bool Remove(string name) { return false; }

		public void Dispose() { }
	}

	class KeyTexts : ILangStorage
	{
		public string GetText(string id) { return id + " {0}"; }
	}

	/// <summary>
	/// One program environment for all service tests: a data folder, the message database and the
	/// message service, as the engine registers them. Outgoing SMDP is caught at the gateway entry.
	/// </summary>
	static class Env
	{
		static readonly object sync = new object();
		static MessageService messages;
		static Cyritro.Service.Driver.DriverService driver;
		public static readonly RecordingPopups Popups = new RecordingPopups();
		public static readonly List<SmdpOutMessage> Sent = new List<SmdpOutMessage>();
		static Cyritro.Locations.NmeaGpsProvider gps;

		/// <summary>
		/// The GPS the engine registers, fed by RMC and GGA sentences.
		/// </summary>
		public static Cyritro.Locations.NmeaGpsProvider Gps
		{
			get { Init(); return gps; }
		}

		public static void Init()
		{
			lock (sync)
			{
				if (RuntimeEnvironment.This.RootFolder == null)
				{
					var root = Path.Combine(Path.GetTempPath(), "cyritro-services-" + Guid.NewGuid().ToString("N"));
					RuntimeEnvironment.This.RootFolder = root;
				}
				if (gps == null)
				{
					gps = new Cyritro.Locations.NmeaGpsProvider();
					ServiceContainer.AddService<Cyritro.Locations.IGpsProvider, Cyritro.Locations.NmeaGpsProvider>(gps);
				}
				if (ServiceContainer.GetService<IScheduleTaskService>() == null)
					ServiceContainer.AddService<IScheduleTaskService>(new ScheduleTaskService(60000) { Enabled = false });
				ServiceContainer.AddService<IPopupService>(Popups);
				ServiceContainer.AddService<ILangStorage>(new KeyTexts());
				SmdpMessage.AllowSending = true;
				SmdpBase.GatewayEntry = o => { lock (Sent) Sent.Add((SmdpOutMessage)o); };
				lock (Sent) Sent.Clear();
			}
		}

		public static MessageService Messages
		{
			get
			{
				Init();
				lock (sync)
				{
					if (messages == null)
					{
						ServiceContainer.AddService(new CyritroDb());
						messages = new MessageService();
						ServiceContainer.AddService<IMessageService, MessageService>(messages);
						messages.Start();
					}
					return messages;
				}
			}
		}

		/// <summary>
		/// The driver service of a fixed unit, started with driver id, three statuses and
		/// rest-break settings, so it runs at service level 3.
		/// </summary>
		public static Cyritro.Service.Driver.DriverService Driver
		{
			get
			{
				Init();
				lock (sync)
				{
					if (driver == null)
					{
						ServiceContainer.AddService(new DeviceInfo());
						driver = new Cyritro.Service.Driver.DriverService();
						driver.Start();
						Receive("3,0,1,SM,8,1");
						Receive("3,0,2,SM,9,3,Driving,1,1,Break,2,0,Off duty,3,0,2,1,3");
					}
					return driver;
				}
			}
		}

		/// <summary>
		/// Moves the program clock on from the device clock.
		/// </summary>
		public static void ClockAhead(TimeSpan ahead)
		{
			var now = DateTime.UtcNow;
			Clock.This.SetTime(now + ahead, now);
		}

		/// <summary>
		/// Hands a sentence to the parser as the gateway does with what comes in.
		/// </summary>
		public static SmdpMessage Receive(string body)
		{
			var smdp = SmdpMessage.Parse(MessageHelper.ToNmeaMessage("{0}", body));
			SmdpParser.This.Parse(smdp);
			return smdp;
		}

		/// <summary>
		/// A binary sentence as the device's scanner reads it in.
		/// </summary>
		public static SmdpBinMessage Scan(byte[] packet)
		{
			var found = new List<NmeaDataMessage>();
			new NmeaDataScanner(found.Add).Receive("test", packet, packet.Length);
			return (SmdpBinMessage)found.Single().ToSmdp();
		}

		/// <summary>
		/// Hands a binary sentence ("header,payload") to the parser.
		/// </summary>
		public static SmdpBinMessage ReceiveBinary(string header, byte[] payload)
		{
			var smdp = Scan(SmdpBinary.BuildPacket(header, MessageHelper.Escape(payload)));
			SmdpParser.This.Parse(smdp);
			return smdp;
		}

		public static T Popped<T>(string name)
		{
			lock (Popups.Raised) return (T)Popups.Raised.Last(p => p.Item1 == name).Item2;
		}

		/// <summary>
		/// Hands an NMEA sentence ("GPRMC,...") to the NMEA dispatcher, by its first field as the gateway
		/// does.
		/// </summary>
		public static void Nmea(string body)
		{
			var packet = System.Text.Encoding.UTF8.GetBytes(MessageHelper.ToNmeaMessage("{0}", body));
			var found = new List<NmeaDataMessage>();
			new NmeaDataScanner(found.Add).Receive("test", packet, packet.Length);
			var nmea = found.Single();
			NmeaDispatcher.This.Parse(nmea.GetField(0), nmea);
		}

		/// <summary>
		/// An RMC fix at 45.5N 73.6W moving at the given knots.
		/// </summary>
		public static void Fix(double knots, string lat = "4530.000", string lon = "07336.000")
		{
			var now = DateTime.UtcNow;
			Nmea(string.Format(System.Globalization.CultureInfo.InvariantCulture, "GPRMC,{0:HHmmss},A,{1},N,{2},W,{3:F1},90.0,{0:ddMMyy},,",
				now, lat, lon, knots));
		}

		/// <summary>
		/// The unit's periodic status sentence, with ignition on.
		/// </summary>
		public static SmdpMessage UnitStatus(bool ignition = true)
		{
			var now = DateTime.UtcNow;
			return Receive(string.Format("3,0,70,EN,CPGS,1227,25,0,0,1,{0},{1:HHmmss},{1:ddMMyy},A42", ignition ? 1 : 0, now));
		}

		public static List<SmdpOutMessage> SentOf(string msgType)
		{
			lock (Sent) return Sent.Where(s => s.MessageType == msgType).ToList();
		}
	}
}
