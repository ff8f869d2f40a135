using System;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.Service;
using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;
using System.Text;
using Cyritro.MNav.Setup;
using static Cyritro.MNav.Setup.UnitSupport;

namespace Cyritro.Presentation.EMS
{
	// EMSStringSupport
	public class EmsStringSupport
	{
		/// <summary>
		/// When false, unknown data types fall back to the enum name without logging; unknown unit
		/// types are always logged.
		/// </summary>
		private static bool DEBUG = false;

		/// <summary>
		/// The fragment argument is not used; strings come from the application context.
		/// </summary>
		private static string GetDataTypeTextDefault(Sm27DataType sm27DataType, Fragment fragment)
		{
			CyritroApplication application = ServiceContainer.GetService<Application>() as CyritroApplication;

			switch (sm27DataType)
			{
				case Sm27DataType.None:
					// None maps to the empty_string resource, not to the enum name.
					return application.GetString(Resource.String.empty_string);
				case Sm27DataType.TripCycleDistanceDataType:
					return application.GetString(Resource.String.trip_cycle_distance_raw);
				case Sm27DataType.TripMileageDataType:
					return application.GetString(Resource.String.trip_mileage);
				case Sm27DataType.TripTimerDataType:
					return application.GetString(Resource.String.trip_timer_raw);
				case Sm27DataType.TripFuelConsumedDataType:
					return application.GetString(Resource.String.trip_fuel_consumed_raw);
				case Sm27DataType.TripLowGearCountDataType:
					return application.GetString(Resource.String.trip_low_gear_count_raw);
				case Sm27DataType.TripSoftAbuseDataType:
					return application.GetString(Resource.String.trip_soft_abuse_raw);
				case Sm27DataType.TripLowGearAltDataType:
					return application.GetString(Resource.String.trip_low_gear_alt_raw);
				case Sm27DataType.TripLowGearTimeDataType:
					return application.GetString(Resource.String.trip_low_gear_time_raw);
				case Sm27DataType.TripIdleTimeDataType:
					return application.GetString(Resource.String.trip_idle_time_raw);
				case Sm27DataType.TripIdleCountDataType:
					return application.GetString(Resource.String.trip_idle_count_raw);
				case Sm27DataType.TripIdleFuelConsumedDataType:
					return application.GetString(Resource.String.trip_idle_fuel_used_raw);
				case Sm27DataType.TripIdleCostDataType:
					return application.GetString(Resource.String.trip_idle_cost_raw);
				case Sm27DataType.TripFuelEconomyDataType:
					return application.GetString(Resource.String.trip_fuel_economy_raw);
				case Sm27DataType.TripRapidAccelerationTimeDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_time_raw);
				case Sm27DataType.TripRapidAccelerationCountDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_count_raw);
				case Sm27DataType.TripRapidAccelerationFuelDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_fuel_raw);
				case Sm27DataType.TripRapidAccelerationCostDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_cost_raw);
				case Sm27DataType.TripHarshBrakingTimeDataType:
					return application.GetString(Resource.String.trip_harsh_braking_time_raw);
				case Sm27DataType.TripHarshBrakingCountDataType:
					return application.GetString(Resource.String.trip_harsh_braking_count_raw);
				case Sm27DataType.TripSpeedingTimeDataType:
					return application.GetString(Resource.String.trip_speeding_time_raw);
				case Sm27DataType.TripSpeedingCountDataType:
					return application.GetString(Resource.String.trip_speeding_count_raw);
				case Sm27DataType.TripSevereWarningEventDataType:
					return application.GetString(Resource.String.trip_severe_warning_event_raw);
				case Sm27DataType.TripSevereWarningCountDataType:
					return application.GetString(Resource.String.trip_severe_warning_time_raw);
				case Sm27DataType.TripPacingTimeDataType:
					return application.GetString(Resource.String.trip_pacing_time_raw);
				case Sm27DataType.TripPacingCountDataType:
					return application.GetString(Resource.String.trip_pacing_count_raw);
				case Sm27DataType.RtOdometerDataType:
					return application.GetString(Resource.String.rt_odometer_raw);
				case Sm27DataType.RtSpeedDataType:
					return application.GetString(Resource.String.rt_speed_raw);
				case Sm27DataType.RtDistanceDataType:
					return application.GetString(Resource.String.rt_vehicle_distance_raw);
				default:
					if (DEBUG) Logger.Warn("UnitSupport", sm27DataType + "  not handled in switch ");
					return sm27DataType.ToString();
			}
		}

		private static string GetUnitTextDefault(Sm27UnitType sm27UnitType)
		{
			switch (sm27UnitType)
			{
				case Sm27UnitType.None:
					return "None";
				// The trailing numbers note each enum member's value.
				case Sm27UnitType.Seconds:    // 1
					return "sec";
				case Sm27UnitType.Minutes:    // 2
					return "min";
				case Sm27UnitType.Hours:    // 3
					return "hrs";
				case Sm27UnitType.Meters:    // 4
					return "m";
				case Sm27UnitType.Km:    // 5
					return "km";
				case Sm27UnitType.Miles:    // 6
					return "miles";
				case Sm27UnitType.Kmph:    // 7
					return "km/h";
				case Sm27UnitType.Mph:    // 8
					return "mph";
				case Sm27UnitType.Rpm:    // 9
					return "rpm";
				case Sm27UnitType.LitersPer100Km:    // 10
					return "L/100km";
				case Sm27UnitType.Kml:    // 11
					return "km/L";
				case Sm27UnitType.MpgUs:    // 12
					return "mpgUS";
				case Sm27UnitType.MpgUk:    // 13
					return "mpgUK";
				case Sm27UnitType.Liters:    // 14
					return "L";
				case Sm27UnitType.GalUs:    // 15
					return "gal.US";
				case Sm27UnitType.GalUk:    // 16
					return "gal.UK";
				case Sm27UnitType.kPa:    // 17
					return "kPa";
				case Sm27UnitType.Psi:    // 18
					return "psi";
				case Sm27UnitType.DegreeC:    // 19
					return "°C";
				case Sm27UnitType.DegreeF:    // 20
					return "°F";
				default:
					Logger.Warn("UnitSupport", sm27UnitType + "  not handled in switch ");
					return sm27UnitType.ToString();
			}
		}

		public static string GetUnitText(Sm27UnitType sm27UnitType)
		{
			string resource = GetUnitTextDefault(sm27UnitType);
			string localString = "ems.unit." + resource;
			// localString always has a prefix and so is never empty, so this always returns
			// resource, the text from GetUnitTextDefault.
			return (isNullOrEmpty(localString) ? (isNullOrEmpty(resource) ? sm27UnitType.ToString() : localString) : resource);
		}

		public static string GetDataTypeText(Sm27DataType Sm27DataType, Fragment fragment)
		{
			string queryTextDefault = GetDataTypeTextDefault(Sm27DataType, fragment);
			if (DEBUG) Logger.Debug("UnitSupport", "queryTextDefault = " + queryTextDefault);
			string localString = "ems.query." + queryTextDefault;
			// As in GetUnitText, the prefixed key is never empty, so the default text is always
			// returned.
			return (isNullOrEmpty(localString) ? (isNullOrEmpty(queryTextDefault) ? Sm27DataType.ToString() : localString) : queryTextDefault);
		}

		private static bool isNullOrEmpty(string s)
		{
			return s == null || s.Length == 0;
		}
	}

}
