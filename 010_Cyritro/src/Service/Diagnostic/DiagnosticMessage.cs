/*
 * Builds one comma-separated diagnostic event line from a reason code, device identity, GPS fix
 * data, a hardware status flag, an event counter, an optional payload and optional extra fields. A
 * caller sets the public properties after construction and then calls ToString, which returns
 * GetBody. The creation time is taken in the constructor, while a second timestamp is read from
 * Clock when the body is built.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;

namespace Cyritro.Service.Diagnostic
{
	public class DiagnosticMessage
	{
		/// <summary>
		/// These numeric values go on the wire: GetBody writes them, and DiagnosticSetupMessage
		/// casts parsed integers back to this type.
		/// </summary>
		public enum EventReasonEnum
		{
			None = 0,
			AppShutdown = 1,
			Unused = 2,
			Disconnection = 3,
			LostEMSData = 4,
			PowerSupplyConnected = 5,
			PowerSupplyDisconnected = 6,
			BatteryHealthLevelA = 7,
			BatteryHealthLevelB = 8,
			FeatureMissing = 9,
		}

		protected DeviceInfo deviceInfo;
		protected DateTime utcDateTimeMnav;
		protected DateTime utcDateTimeQube;
		protected String utcQube;

		/// <summary>
		/// Gives the local UTC offset as the gap between local and UTC now; because it is a public
		/// static delegate, it can be replaced process-wide.
		/// </summary>
		public static Func<TimeSpan> RetrieveTimeZone = delegate { return DateTime.Now - DateTime.UtcNow; };

		public EventReasonEnum EventReason { get; set; }

		public string MnavId
		{
			get { return deviceInfo.DeviceSerial; }
		}

		public string AvlId
		{
			get { return deviceInfo.AvlIdState.Value; }
		}


		private double latitude;

		public double Latitude
		{
			get { return latitude; }
			set { latitude = value; }
		}

		private double longitude;

		public double Longitude
		{
			get { return longitude; }
			set { longitude = value; }
		}

		protected double heading;

		public double Heading
		{
			get { return heading; }
			set { heading = value; }
		}

		protected bool gpsFix;

		public bool GpsFix
		{
			get { return gpsFix; }
			set { gpsFix = value; }
		}

		protected int satellites;

		public int Satellites
		{
			get { return satellites; }
			set { satellites = value; }
		}

		protected float hdop;

		public float Hdop
		{
			get { return hdop; }
			set { hdop = value; }
		}

		protected float accuracy;

		protected double speed;

		public double Speed
		{
			get { return speed; }
			set { speed = value; }
		}

		public bool HwStatus { get; set; }

		public String[] Extra { get; set; }

		public int EventCounter { get; set; }

		public object Data { get; set; }

		public DiagnosticMessage()
		{
			deviceInfo = ServiceContainer.GetService<DeviceInfo>();
			utcDateTimeMnav = DateTime.UtcNow;
		}

		public override string ToString()
		{
			return GetBody();
		}

		public virtual string GetBody()
		{
			var list = new List<string>();

			// Field order is fixed: reason code, creation date and time, MnavId, AvlId, current
			// Clock date and time, GPS status, latitude, longitude, heading, speed, hardware flag,
			// counter, payload, then extras.
			list.Add(EventReason.GetHashCode().ToString());
			list.Add(utcDateTimeMnav.GetDateFormatted());
			list.Add(utcDateTimeMnav.GetTimeFormatted(false));
			list.Add(MnavId);
			list.Add(AvlId);
			list.Add(Clock.UtcNow.GetDateFormatted());
			list.Add(Clock.UtcNow.GetTimeFormatted(false));
			// Slashes join the fix flag, satellite count, HDOP to one decimal and accuracy with no
			// decimals; a fix with 7 satellites and HDOP 1.26 begins "1/7/1.3/".
			string gpsStatus = LangCode.Format("{0}/{1}/{2:F1}/{3:F0}", (gpsFix ? 1 : 0), satellites, hdop, accuracy);
			list.Add(gpsStatus);
			list.Add(LangCode.Format("{0:F5}", Latitude));
			list.Add(LangCode.Format("{0:F5}", Longitude));
			list.Add(Heading.ToString(System.Globalization.CultureInfo.InvariantCulture));
			list.Add(LangCode.Format("{0:F1}", Speed));
			list.Add((HwStatus ? "1" : "0"));
			list.Add(EventCounter.ToString());
			// The payload always takes exactly one field: strings are escaped as they are, other
			// objects are serialized to JSON first, and null becomes an empty field.
			if (Data != null)
			{
				if (Data.GetType() != typeof(String))
				{
					list.Add(MessageHelper.Escape(JsonConvert.SerializeObject(Data)));
				}
				else {
					list.Add(MessageHelper.Escape(Data.ToString()));
				}
			}
			else
			{
				list.Add("");
			}
			if (Extra != null && Extra.Length > 0)
			{
				// Extras are not escaped, and each null item is written empty, so an item
				// containing a comma adds fields.
				foreach (String item in Extra)
				{
					list.Add(item == null ? "" : item);
				}
			}

			return String.Join(",", list.ToArray());
		}

	}


}
