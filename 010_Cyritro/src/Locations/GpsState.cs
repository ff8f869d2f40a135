/*
 * Single shared holder for GPS status that reflects two named boolean states from the state
 * service and copies the enabled flag to and from the "Qube" config section. The constructor seeds
 * gps_enabled from config with a default of false, and the GpsEnabled setter writes both places.
 * Satellite counts and accuracy are plain properties held only in memory.
 */
using System;

using Evteza;

namespace Cyritro.Locations
{
	public sealed class GpsState
	{
		public static readonly GpsState This = new GpsState();

		readonly BoolState gpsEnabledState;
		readonly BoolState gpsFixState;

		public int SatellitesTotal
		{
			get;
			set;
		}
		public int SatellitesUsed
		{
			get;
			set;
		}
		public float Accuracy
		{
			get;
			set;
		}

		readonly Evteza.IO.IniSector config;

		private GpsState()
		{
			gpsEnabledState = StateService.This.Find<BoolState>("gps_enabled");
			gpsFixState = StateService.This.Find<BoolState>("gps_fix");

			config = RuntimeEnvironment.This.Config["Qube"];

			try
			{
				var v = config.GetBool("gps_enabled", false);
				gpsEnabledState.Value = v;
			}
			catch (Exception) { }
		}

		public bool GpsFix
		{
			get { return gpsFixState.Value; }
			set { gpsFixState.Value = value; }
		}

		public bool GpsEnabled
		{
			get { return gpsEnabledState.Value; }
			set {
				// Setting the current value again skips the config write.
				if (gpsEnabledState.Value == value)
					return;
				try
				{
					gpsEnabledState.Value = value;
					config.SetBool("gps_enabled", value);
				}
				catch (Exception) { }
			}
		}
	}
}
