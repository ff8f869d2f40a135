/*
 * Turns Sm27 data types and unit types into display text for the EMS screens. Data types map to
 * string resources read through the Application held in ServiceContainer. Unit types map to fixed
 * abbreviations. Both fall back to the enum name for values their switch does not list. The public
 * methods build a prefixed key and run empty checks before returning the text.
 */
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
		/// When true, unhandled data types and the chosen label are logged. Unit warnings are
		/// logged regardless of this flag.
		/// </summary>
		private static bool DEBUG = false;

		/// <summary>
		/// The fragment argument is not read; labels come from the application's resources. NONE
		/// returns the empty_string resource.
		/// </summary>
		private static string GetDataTypeTextDefault(Sm27DataType sm27DataType, Fragment fragment)
		{
			CyritroApplication application = ServiceContainer.GetService<Application>() as CyritroApplication;

			switch (sm27DataType)
			{
				case Sm27DataType.NONE:
					return application.GetString(Resource.String.empty_string);
				case Sm27DataType.VEHICLE_TRIP_DISTANCE:
					return application.GetString(Resource.String.trip_cycle_distance_raw);
				case Sm27DataType.TripMileageDataType:
					return application.GetString(Resource.String.trip_mileage);
				case Sm27DataType.TRIP_TIME:
					return application.GetString(Resource.String.trip_timer_raw);
				case Sm27DataType.FUEL_USAGE:
					return application.GetString(Resource.String.trip_fuel_consumed_raw);
				case Sm27DataType.TripLowGearCountDataType:
					return application.GetString(Resource.String.trip_low_gear_count_raw);
				case Sm27DataType.TripSoftAbuseDataType:
					return application.GetString(Resource.String.trip_soft_abuse_raw);
				case Sm27DataType.TripLowGearAltDataType:
					return application.GetString(Resource.String.trip_low_gear_alt_raw);
				case Sm27DataType.TripLowGearTimeDataType:
					return application.GetString(Resource.String.trip_low_gear_time_raw);
				case Sm27DataType.IDLE_TIME:
					return application.GetString(Resource.String.trip_idle_time_raw);
				case Sm27DataType.TripIdleCountDataType:
					return application.GetString(Resource.String.trip_idle_count_raw);
				case Sm27DataType.TripIdleFuelConsumedDataType:
					return application.GetString(Resource.String.trip_idle_fuel_used_raw);
				case Sm27DataType.TripIdleCostDataType:
					return application.GetString(Resource.String.trip_idle_cost_raw);
				case Sm27DataType.FUEL_ECONOMY_TRIP:
					return application.GetString(Resource.String.trip_fuel_economy_raw);
				case Sm27DataType.TripRapidAccelerationTimeDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_time_raw);
				case Sm27DataType.TripRapidAccelerationCountDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_count_raw);
				case Sm27DataType.TripRapidAccelerationFuelDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_fuel_raw);
				case Sm27DataType.TripRapidAccelerationCostDataType:
					return application.GetString(Resource.String.trip_rapid_acceleration_cost_raw);
				case Sm27DataType.BRAKING_TIME_TRIP:
					return application.GetString(Resource.String.trip_harsh_braking_time_raw);
				case Sm27DataType.BRAKING_HARSH_TRIP_COUNT:
					return application.GetString(Resource.String.trip_harsh_braking_count_raw);
				case Sm27DataType.OVER_SPEED_TIME:
					return application.GetString(Resource.String.trip_speeding_time_raw);
				case Sm27DataType.OVER_SPPED_COUNT:
					return application.GetString(Resource.String.trip_speeding_count_raw);
				case Sm27DataType.TripSevereWarningEventDataType:
					return application.GetString(Resource.String.trip_severe_warning_event_raw);
				case Sm27DataType.TripSevereWarningCountDataType:
					return application.GetString(Resource.String.trip_severe_warning_time_raw);
				case Sm27DataType.TripPacingTimeDataType:
					return application.GetString(Resource.String.trip_pacing_time_raw);
				case Sm27DataType.TripPacingCountDataType:
					return application.GetString(Resource.String.trip_pacing_count_raw);
				case Sm27DataType.VEHICLE_ODOMETER:
					return application.GetString(Resource.String.rt_odometer_raw);
				case Sm27DataType.WHEEL_BASED_SPEED:
					return application.GetString(Resource.String.rt_speed_raw);
				case Sm27DataType.RtDistanceDataType:
					return application.GetString(Resource.String.rt_vehicle_distance_raw);
				// Types missing from the switch fall back to their enum name, so callers still get
				// a non-empty label.
				default:
					if (DEBUG) Logger.Warn("UnitSupport", sm27DataType + "  not handled in switch ");
					return sm27DataType.ToString();
			}
		}

		/// <summary>
		/// Returns a short unit abbreviation. NONE gives the literal None rather than an empty
		/// string.
		/// </summary>
		private static string GetUnitTextDefault(Sm27UnitType sm27UnitType)
		{
			switch (sm27UnitType)
			{
				case Sm27UnitType.NONE:
					return "None";
				case Sm27UnitType.SECOND:    // 1
					return "sec";
				case Sm27UnitType.MINUTE:    // 2
					return "min";
				case Sm27UnitType.HOUR:    // 3
					return "hrs";
				case Sm27UnitType.METER:    // 4
					return "m";
				case Sm27UnitType.KILOMETER:    // 5
					return "km";
				case Sm27UnitType.MILES:    // 6
					return "miles";
				case Sm27UnitType.KILOMETER_PER_HOUR:    // 7
					return "km/h";
				case Sm27UnitType.MILES_PER_HOUR:    // 8
					return "mph";
				case Sm27UnitType.RPM:    // 9
					return "rpm";
				case Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER:    // 10
					return "L/100km";
				case Sm27UnitType.KILOMETER_PER_LITER:    // 11
					return "km/L";
				case Sm27UnitType.MILES_PER_GALLON_US:    // 12
					return "mpgUS";
				case Sm27UnitType.MILES_PER_GALLON_UK:    // 13
					return "mpgUK";
				case Sm27UnitType.LITRE:    // 14
					return "L";
				case Sm27UnitType.US_GALLON:    // 15
					return "gal.US";
				case Sm27UnitType.UK_GALLON:    // 16
					return "gal.UK";
				case Sm27UnitType.KILOPASCAL:    // 17
					return "kPa";
				case Sm27UnitType.POUND_PER_SQUARE_INCH:    // 18
					return "psi";
				case Sm27UnitType.CELSIUS:    // 19
					return "°C";
				case Sm27UnitType.FARENHEIT:    // 20
					return "°F";
				// Unlisted units are logged as a warning and shown by their enum name.
				default:
					Logger.Warn("UnitSupport", sm27UnitType + "  not handled in switch ");
					return sm27UnitType.ToString();
			}
		}

		/// <summary>
		/// Public entry point for unit labels, built on the abbreviation from GetUnitTextDefault.
		/// </summary>
		public static string GetUnitText(Sm27UnitType sm27UnitType)
		{
			string resource = GetUnitTextDefault(sm27UnitType);
			string localString = "ems.unit." + resource;
			// localString always carries the ems.unit. prefix, so it is never empty and the method
			// returns resource. For KILOMETER that is km.
			return (isNullOrEmpty(localString) ? (isNullOrEmpty(resource) ? sm27UnitType.ToString() : localString) : resource);
		}

		/// <summary>
		/// EmsDiagnostic calls this for its row labels and passes itself as fragment.
		/// </summary>
		public static string GetDataTypeText(Sm27DataType Sm27DataType, Fragment fragment)
		{
			string queryTextDefault = GetDataTypeTextDefault(Sm27DataType, fragment);
			if (DEBUG) Logger.Debug("UnitSupport", "queryTextDefault = " + queryTextDefault);
			string localString = "ems.query." + queryTextDefault;
			// As in GetUnitText, the prefixed key is never empty, so the default label is
			// returned. TRIP_TIME, for example, yields the trip_timer_raw string.
			return (isNullOrEmpty(localString) ? (isNullOrEmpty(queryTextDefault) ? Sm27DataType.ToString() : localString) : queryTextDefault);
		}

		/// <summary>
		/// Same result as string.IsNullOrEmpty: true for null or a zero-length string.
		/// </summary>
		private static bool isNullOrEmpty(string s)
		{
			return s == null || s.Length == 0;
		}
	}

}
