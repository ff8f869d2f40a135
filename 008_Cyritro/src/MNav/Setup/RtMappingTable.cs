/*
 * Builds, once, in a static constructor, a table from each screen data type to the real-time data
 * types its value draws on, and a set of every real-time type that appears anywhere in that table.
 * Both are public static collections that are filled before the class is first used. The
 * constructor fills the map entry by entry, then walks every member of the screen data type enum
 * and adds each mapped type to the set. The set is therefore the union of all the lists, with
 * duplicates removed.
 */
using System;
using System.Collections.Generic;
using Cyritro.MNav.EMS;
using RtdType = Cyritro.MNav.EMS.RtdType;

using Cyritro.MNav.Setup;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.MNav.Setup
{
  /// <summary>
  /// Maps each screen data type to the real-time data types it is built from.
  /// </summary>
  public sealed class RtMappingTable
  {
    /// <summary>
    /// Count, time and percentage entries add the raw speed or RPM reading to their trip counter,
    /// and percentage entries also add trip start and stop times.
    /// </summary>
    public static Dictionary<UnitSupport.Sm27DataType, IList<RtdType.DataType>> mappingTableHashMap = new Dictionary<UnitSupport.Sm27DataType, IList<RtdType.DataType>>();

      /// <summary>
      /// Duplicates collapse here: RawRoadSpeed is in five lists but appears once in the set.
      /// </summary>
      public static HashSet<RtdType.DataType> SBMessageRtdTypeSet = new HashSet<RtdType.DataType>();

    static RtMappingTable()
    {
			// Assigning through the indexer overwrites, so a repeated key keeps only its last
			// list.
			mappingTableHashMap[UnitSupport.Sm27DataType.ENGINE_HOURS] = new List<RtdType.DataType>() { RtdType.DataType.RawEngineHours };
			mappingTableHashMap[UnitSupport.Sm27DataType.VEHICLE_ODOMETER] = new List<RtdType.DataType> { RtdType.DataType.RawVehicleOdo };

			mappingTableHashMap[UnitSupport.Sm27DataType.VEHICLE_TRIP_DISTANCE] = new List<RtdType.DataType> { RtdType.DataType.TripDistance};
			mappingTableHashMap[UnitSupport.Sm27DataType.TRIP_TIME] = new List<RtdType.DataType> { RtdType.DataType.TripStartTime, RtdType.DataType.TripStopTime};
			// NONE maps to a list holding RtdType NONE, so that value ends up in
			// SBMessageRtdTypeSet too.
			mappingTableHashMap[UnitSupport.Sm27DataType.NONE] = new List<RtdType.DataType>() { RtdType.DataType.NONE };
			mappingTableHashMap[UnitSupport.Sm27DataType.IDLE_TIME] = new List<RtdType.DataType>() { RtdType.DataType.TripIdleTime };
			mappingTableHashMap[UnitSupport.Sm27DataType.VEHICLE_VIN] = new List<RtdType.DataType>() { RtdType.DataType.VehicleVIN };

			mappingTableHashMap[UnitSupport.Sm27DataType.WHEEL_BASED_SPEED] = new List<RtdType.DataType> { RtdType.DataType.RawRoadSpeed};
			mappingTableHashMap[UnitSupport.Sm27DataType.GPS_SPEED] = new List<RtdType.DataType> { RtdType.DataType.RawGpsSpeed};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_SPPED_COUNT] = new List<RtdType.DataType> { RtdType.DataType.RawRoadSpeed, RtdType.DataType.TripOverSpdCount};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_SPEED_TIME] = new List<RtdType.DataType> { RtdType.DataType.RawRoadSpeed, RtdType.DataType.TripOverSpdTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME] = new List<RtdType.DataType> { RtdType.DataType.RawRoadSpeed, RtdType.DataType.TripOverSpdTime, RtdType.DataType.TripStartTime, RtdType.DataType.TripStopTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.RPM] = new List<RtdType.DataType> { RtdType.DataType.RawRPM};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_REV_COUNT] = new List<RtdType.DataType> { RtdType.DataType.RawRPM, RtdType.DataType.TripOverRevCount};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_REV_TIME] = new List<RtdType.DataType> { RtdType.DataType.RawRPM, RtdType.DataType.TripOverRevTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME] = new List<RtdType.DataType> { RtdType.DataType.RawRPM, RtdType.DataType.TripOverRevTime, RtdType.DataType.TripStartTime, RtdType.DataType.TripStopTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.FUEL_ECONOMY_TRIP] = new List<RtdType.DataType> { RtdType.DataType.TripVehicleFuel, RtdType.DataType.TripDistance};
			mappingTableHashMap[UnitSupport.Sm27DataType.FUEL_ECONOMY_INSTANT] = new List<RtdType.DataType> { RtdType.DataType.RawFuelUsage, RtdType.DataType.RawFuelRate, RtdType.DataType.RawRoadSpeed};
			mappingTableHashMap[UnitSupport.Sm27DataType.FUEL_USAGE] = new List<RtdType.DataType> { RtdType.DataType.TripVehicleFuel};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_DISTANCE_TRIP] = new List<RtdType.DataType> { RtdType.DataType.TripBrakeDistance};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_COUNT] = new List<RtdType.DataType> { RtdType.DataType.TripBrakeCount};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_TIME_TRIP] = new List<RtdType.DataType> { RtdType.DataType.TripBrakeOn};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME] = new List<RtdType.DataType> { RtdType.DataType.TripBrakeDistance, RtdType.DataType.TripDistance};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_HARSH_TRIP_COUNT] = new List<RtdType.DataType> { RtdType.DataType.TripHarshBrakeCount};
			mappingTableHashMap[UnitSupport.Sm27DataType.BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME] = new List<RtdType.DataType> { RtdType.DataType.TripBrakeOn, RtdType.DataType.TripStartTime, RtdType.DataType.TripStopTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.PTO_COUNT] = new List<RtdType.DataType> { RtdType.DataType.TripStarted, RtdType.DataType.RawPtoStatus};
			mappingTableHashMap[UnitSupport.Sm27DataType.PTO_TIME] = new List<RtdType.DataType> { RtdType.DataType.TripPTOTime};
			mappingTableHashMap[UnitSupport.Sm27DataType.OIL_PRESSURE] = new List<RtdType.DataType> { RtdType.DataType.RawOilPressure};
			mappingTableHashMap[UnitSupport.Sm27DataType.WATER_TEMP] = new List<RtdType.DataType> { RtdType.DataType.RawCoolantTemp};

			// The trip types the screens name have no DCU reading of their own.
			for (var tripType = UnitSupport.Sm27DataType.TripMileageDataType; tripType <= UnitSupport.Sm27DataType.RtDistanceDataType; tripType++)
				mappingTableHashMap[tripType] = new List<RtdType.DataType>();

			// Enum.GetValues yields every member, and the indexer throws KeyNotFoundException for
			// a member that has no entry, which fails the type initializer; each new Sm27DataType
			// therefore needs an entry above, even if it is only an empty list like the trip range
			// gets.
			foreach (UnitSupport.Sm27DataType sm27DataType in Enum.GetValues(typeof(UnitSupport.Sm27DataType)))
			{
				// Empty lists, such as those for the trip range, add nothing to the set.
				foreach (RtdType.DataType dataType in mappingTableHashMap[sm27DataType])
				{
					SBMessageRtdTypeSet.Add(dataType);
				}
			}
    }
  }
}
