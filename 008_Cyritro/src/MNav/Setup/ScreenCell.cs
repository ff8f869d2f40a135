/*
 * Pairs a screen data type with its unit and gives the cell a TripData whose flag depends on the
 * data type. The flag is false for the ten types in the first case group and true for every other
 * value. The fields are public, and the layout setup serializes cells as JSON.
 */
using Cyritro.MNav.EMS;
using RtdType = Cyritro.MNav.EMS.RtdType;
using Cyritro.MNav.Setup;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
	public class ScreenCell
	{
		public UnitSupport.Sm27DataType sm27DataType;
		public UnitSupport.Sm27UnitType sm27UnitType;
		/// <summary>
		/// The constructor sets this for every data type, so it is not null after construction.
		/// </summary>
		public TripData tripData;

		public ScreenCell(UnitSupport.Sm27DataType data, UnitSupport.Sm27UnitType unit)
		{
			sm27DataType = data;
			sm27UnitType = unit;
			switch (data)
			{
				case UnitSupport.Sm27DataType.NONE:
				case UnitSupport.Sm27DataType.WHEEL_BASED_SPEED:
				case UnitSupport.Sm27DataType.GPS_SPEED:
				case UnitSupport.Sm27DataType.OVER_SPPED_COUNT:
				case UnitSupport.Sm27DataType.RPM:
				case UnitSupport.Sm27DataType.OVER_REV_COUNT:
				case UnitSupport.Sm27DataType.BRAKING_COUNT:
				case UnitSupport.Sm27DataType.PTO_COUNT:
				case UnitSupport.Sm27DataType.WATER_TEMP:
				case UnitSupport.Sm27DataType.BRAKING_HARSH_TRIP_COUNT:
					tripData = new TripData(false);
					break;
				case UnitSupport.Sm27DataType.TRIP_TIME:
				case UnitSupport.Sm27DataType.OVER_SPEED_TIME:
				case UnitSupport.Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
				case UnitSupport.Sm27DataType.OVER_REV_TIME:
				case UnitSupport.Sm27DataType.OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
				case UnitSupport.Sm27DataType.FUEL_USAGE:
				case UnitSupport.Sm27DataType.FUEL_ECONOMY_TRIP:
				case UnitSupport.Sm27DataType.FUEL_ECONOMY_INSTANT:
				case UnitSupport.Sm27DataType.VEHICLE_ODOMETER:
				case UnitSupport.Sm27DataType.BRAKING_TIME_TRIP:
				case UnitSupport.Sm27DataType.BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
				case UnitSupport.Sm27DataType.BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
				case UnitSupport.Sm27DataType.BRAKING_DISTANCE_TRIP:
				case UnitSupport.Sm27DataType.VEHICLE_TRIP_DISTANCE:
				case UnitSupport.Sm27DataType.PTO_TIME:
				case UnitSupport.Sm27DataType.IDLE_TIME:
				case UnitSupport.Sm27DataType.ENGINE_HOURS:
				case UnitSupport.Sm27DataType.VEHICLE_VIN:
				case UnitSupport.Sm27DataType.OIL_PRESSURE:
				// The listed types share one branch with default, so any type outside the first
				// group, including types with no case of their own, gets TripData(true).
				default:
					tripData = new TripData(true);
					break;
			}
		}
	}
}
