namespace Cyritro.MNav.EMS
{
  /// <summary>
  /// Holds reading bit masks and the keys of the DCU reading map. The numeric values must match the
  /// data source, so entries must not be reordered or inserted mid-chain.
  /// </summary>
  public class RtdType
{
    // Bit Mask
    public static int NULL_BIT          = 0x0;
    // The wheel-based speed can only be updated with an frequency of 2s,
    // 30s, or 60s according to the vehicle speed, so this bit also tell
    // the caller that the wheel-based speed is updated.
    public static int SPEED_BIT         = 0x2;
    /// <summary>
    /// Reserved bits keep their positions so that the later masks stay at fixed values. Bit 0x1 is
    /// not defined here.
    /// </summary>
    public static int RESERVED_BIT      = 0x4;
    public static int RPM_BIT           = 0x8;
    public static int RESERVED_BIT_2    = 0x10;
    public static int TEMPERATURE_BIT   = 0x20;
    public static int OIL_PRESSURE_BIT  = 0x40;
    public static int FUEL_LEVEL_BIT    = 0x80;
    public static int PTO_BIT           = 0x100;
    public static int RESERVED_BIT_3    = 0x200;
    public static int HARSH_BRAKING_BIT = 0x400;
    public static int IDLE_BIT          = 0x800;
    public static int INCIDENT_BIT      = 0x1000;

    public enum DataType
    {
      /// <summary>
      /// Enum values are chained by +1 from fixed anchors (2, 50, 128, 150). Inserting a member
      /// shifts every later value in its block.
      /// </summary>
      NONE              = 0,

      // System Information
      EventState        = 1,

      // GPS Data
      RawGpsSpeed       = 2,

      // Vehicle related data (raw data)
      RawRoadSpeed  = RtdType.DataType.RawGpsSpeed  + 14,
      RawRPM        = RtdType.DataType.RawRoadSpeed + 1, // OBC01.leFoRPM (obc01) in RPM
      RawCoolantTemp= RtdType.DataType.RawRPM       + 1,  // OBC01.CoolantTemp* (obc01) in Celsius Degree
      /// <summary>
      /// RtComputeData divides this value by FUEL_USAGE_FACTOR (512) before treating it as km per
      /// litre.
      /// </summary>
      RawFuelUsage  = RtdType.DataType.RawCoolantTemp+ 1,  // OBC06.FuelUsage (obc06) in ml,512ml/Bit
      RawBatteryVolts= RtdType.DataType.RawFuelUsage+ 1,  // OBC05.BatteryVolt (obc05) in V
      RawBrakeStatus= RtdType.DataType.RawBatteryVolts+ 1,  // OBC02.Brake (obc02) bit0: parking status, bit1 & bit2: move status
      RawPtoStatus  = RtdType.DataType.RawBrakeStatus+ 1,  // OBC03.PTO.Status (obc03) on/off status

      RawOilPressure= RtdType.DataType.RawPtoStatus + 1, // OBC04.leOilPrsH(M)(L) (obc04) in kPa
      /// <summary>
      /// RtComputeData multiplies this value by FUEL_RATE_FACTOR (0.05) before use.
      /// </summary>
      RawFuelRate   = RtdType.DataType.RawOilPressure+ 1,  // OBC06.leFoRate (obc06) in mL/Sec., 1/0.05 ml/s/Bit
      RawBoostPressure= RtdType.DataType.RawFuelRate+ 1,  // OBC7.Preal (obc07) in kPa
      RawEngineRetarderStatus= RtdType.DataType.RawBoostPressure+ 1,  // OBC8.Status (obc08)
      RawBrakeDistance= RtdType.DataType.RawEngineRetarderStatus+ 1,  // Total count in meter
      RawTripDistance = RtdType.DataType.RawBrakeDistance+ 1, // Total count in meter
      RawThrottle  = RtdType.DataType.RawTripDistance+ 1,  // OBC01.leThrottle (obc01) in %

      // 50 - 99, Trip Data
      tripDataError = 50,
      // Trip status
      TripStarted   = RtdType.DataType.tripDataError+ 1,
      TripWarming   = RtdType.DataType.TripStarted+ 1,
      TripBrakeApplied= RtdType.DataType.TripWarming+ 1,

      // Trip brake
      TripBrakeDistance= RtdType.DataType.TripBrakeApplied+ 1,  // Total brake distance on trip
      TripBrakeRoll = RtdType.DataType.TripBrakeDistance+ 1, // Total roll when the vehicle is braked
      TripBrakeCount= RtdType.DataType.TripBrakeRoll+ 1,   // Total count that the vehicle is braked
      TripBrakeOn   = RtdType.DataType.TripBrakeCount+ 1,   // Total time that the vehicle is braking
      // Over speeding
      TripOverSpdCount= RtdType.DataType.TripBrakeOn+ 1,    // Total count that the vehicle is over-speeding
      TripOverSpdTime= RtdType.DataType.TripOverSpdCount+ 1,  // Total time that the vehicle is over-speeding
      // Over reving
      TripOverRevCount= RtdType.DataType.TripOverSpdTime+ 1,  // Total count that the vehicles over reving
      TripOverRevTime= RtdType.DataType.TripOverRevCount+ 1,  // Total time that the vehicles over reving
      // Over temp.
      TripOverTempTime = RtdType.DataType.TripOverRevTime+ 1,  // Total over temp time of the engine
      // Under oil pressure
      TripUnderOilTime = RtdType.DataType.TripOverTempTime+ 1,  // Total under low oil time of the engine
      // Maximum
      TripMaxSpeed  = RtdType.DataType.TripUnderOilTime+ 1,  // Maximum speed of the vehicle
      TripMaxRPM    = RtdType.DataType.TripMaxSpeed+ 1,  // Maximum RPM of the engine
      TripMaxTemp   = RtdType.DataType.TripMaxRPM+ 1,  // Maximum temp. of the engine
      TripMinOil    = RtdType.DataType.TripMaxTemp+ 1,  // Minimum oil pressure of the engine

      // Time
      TripKeyOnTime = RtdType.DataType.TripMinOil+ 1,   // Total key on time
      TripIdleTime  = RtdType.DataType.TripKeyOnTime+ 1,   // Total idle time
      TripWarmTime  = RtdType.DataType.TripIdleTime+ 1,   // Total warm time
      TripExcessIdleTime= RtdType.DataType.TripWarmTime+ 1,   // Total excess idle time
      TripRollingTime= RtdType.DataType.TripExcessIdleTime+ 1,  // Total rolling time
      TripPTOTime   = RtdType.DataType.TripRollingTime+ 1,  // Total power take out time
      TripPTOIdleTime= RtdType.DataType.TripPTOTime+ 1,   // Total PTO idle time
      TripPTORollTime= RtdType.DataType.TripPTOIdleTime+ 1,  // Total PTO roll time
      TripPTOOverRPMTime= RtdType.DataType.TripPTORollTime+ 1,  // Total PTO over RPM time
      TripHarshBrakeCount= RtdType.DataType.TripPTOOverRPMTime+ 1, // Total harsh braking count on trip
      TripFuelUsedStationary= RtdType.DataType.TripHarshBrakeCount+ 1, // Total fuel used stationary
      TripFuelUsedRoll= RtdType.DataType.TripFuelUsedStationary+ 1, // Total fuel used roll
      TripFuelUsedPTOStationar= RtdType.DataType.TripFuelUsedRoll+ 1, // Total fuel used for PTO stationary
      TripFuelUsedPTORoll= RtdType.DataType.TripFuelUsedPTOStationar+ 1, // Total fuel used for PTO roll

      // 128 - 149, Vehicle Related Data ( Raw Data )
      RawVehicleFuel  = 128, // OBC05.FUEL_LEVEL (obc05) in Litre
      /// <summary>
      /// RtComputeData reads this value as tenths, dividing it by 10 to get km.
      /// </summary>
      RawVehicleOdo   = RtdType.DataType.RawVehicleFuel+ 1, // OBC05.Odo (OBC_05) in kilo-meters
      RawEngineHours  = RtdType.DataType.RawVehicleOdo+ 1, // OBC06.LongOperatingHour (obc06) in hours
      VehicleVIN   = RtdType.DataType.RawEngineHours+ 1, // OBC10.VIN szwaName (OBC_10) (long string)

      // 150 - 169, Trip Related Data
      TripVehicleFuel = 150, // Vehicle Trip Fuel Usage
      TripStartTime   = RtdType.DataType.TripVehicleFuel+ 1,
      TripStartOdo    = RtdType.DataType.TripStartTime+ 1,
      TripStartLat    = RtdType.DataType.TripStartOdo+ 1,
      TripStartLong   = RtdType.DataType.TripStartLat+ 1,

      TripStopTime    = RtdType.DataType.TripStartLong+ 1,
      TripStopLat     = RtdType.DataType.TripStopTime+ 1,
      TripStopLong    = RtdType.DataType.TripStopLat+ 1,

      TripEngineHours = RtdType.DataType.TripStopLong+ 1,
      /// <summary>
      /// Read as tenths of a km by RtComputeData, unlike RawTripDistance, which is counted in
      /// metres.
      /// </summary>
      TripDistance    = RtdType.DataType.TripEngineHours+ 1,
    };
}
}
