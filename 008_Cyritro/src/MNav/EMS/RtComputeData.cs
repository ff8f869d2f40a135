/*
 * Converts the latest vehicle readings held in a shared DcuDataMessage into display strings, each
 * in a unit chosen by the caller. getSM27Value is the only public entry point: it dispatches on
 * the requested data type to a private getter. Each getter first asks isAvailable whether its
 * source readings are present and recent, then scales the raw value into the requested unit. Stale
 * or absent inputs produce the sentinel -999, or an empty VIN, rather than an exception. DcuData
 * and EmsController are static and must both be assigned before any call, because isAvailable
 * reads through both.
 */
using Cyritro.MNav.Setup;
using static Cyritro.MNav.Setup.UnitSupport;
using Evteza.Diagnostics;
using System;

namespace Cyritro.MNav.EMS
{
    public sealed class RtComputeData
    {
        #region Variables / Objects

        /// <summary>
        /// Serves both as the percentage multiplier and as the 100 in litres per 100 km.
        /// </summary>
        private const float PERCENT_FACTOR = 100.0f;
        /// <summary>
        /// Divisor applied to the raw fuel-usage reading in getFuelEcoInst, so a raw 6144 becomes
        /// 12.
        /// </summary>
        private const float FUEL_USAGE_FACTOR = 512.0f;
        /// <summary>
        /// Multiplier applied to the raw fuel-rate reading in getFuelEcoInst, so a raw 100 becomes
        /// 5.
        /// </summary>
        private const float FUEL_RATE_FACTOR = 0.05f;
        /// <summary>
        /// Shared by every call in the process; replacing it through DcuData changes the source of
        /// all later readings.
        /// </summary>
        private static DcuDataMessage dcuData;
        private static EmsController emsController;

        /// <summary>
        /// DcuData can be read and written, but EmsController is write-only and is read only inside
        /// isAvailable.
        /// </summary>
        public static DcuDataMessage DcuData { get => RtComputeData.dcuData; set => RtComputeData.dcuData = value; }
        public static EmsController EmsController { set => RtComputeData.emsController = value; }

        #endregion Variables / Objects

        #region Constant Variables

        /// <summary>
        /// Sentinels returned when a reading is stale or missing; getSM27Value formats them, so
        /// callers receive the text -999 or -999.00.
        /// </summary>
        public const int NOT_AVAILABLE = -999;
        public const float NOT_AVAILABLE_FLOAT = -999.0f;

        private const float KM_TO_MILES_FACTOR = 0.621371f;
        private const float LITRES_TO_US_GALLON_FACTOR = 0.264172f;
        private const float LITRES_TO_UK_GALLON_FACTOR = 0.219969f;
        private const float KPA_TO_PSI_FACTOR = 0.14503774f;

        #endregion Constant Variables

        #region General Information

        /// <summary>
        /// Returns the raw engine-hours value unchanged; no unit conversion is applied.
        /// </summary>
        private static float EngineHours { get { return !isAvailable(RtdType.DataType.RawEngineHours) ? NOT_AVAILABLE_FLOAT : dcuData.DcuDataHashMap[RtdType.DataType.RawEngineHours].Value; } }
        private static string VehicleVIN { get { return !isAvailable(RtdType.DataType.VehicleVIN) ? string.Empty : dcuData.DcuDataHashMap[RtdType.DataType.VehicleVIN].StringValue; } }

        #endregion General Information

        #region Idle Time

        /// <summary>
        /// Treats the raw idle value as seconds: 5400 gives 1.5 for HOUR, 90 for MINUTE and 5400
        /// for any other unit. The over-speed, over-rev, braking and PTO time getters repeat the
        /// same three-way scaling.
        /// </summary>
        private static float getIdleTime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripIdleTime))
                return NOT_AVAILABLE_FLOAT;

            float value = dcuData.DcuDataHashMap[RtdType.DataType.TripIdleTime].Value;

            return sm27Unittype == Sm27UnitType.HOUR ? value / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? value / 60.0f : value;
        }

        #endregion Idle Time

        #region Odometer (Only the vehicle odometer)

        /// <summary>
        /// The raw odometer is in tenths of a kilometre: raw 12345 gives 1234.5 km, or about 767.1
        /// miles; any unit other than MILES yields kilometres.
        /// </summary>
        private static float getOdometer(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.RawVehicleOdo))
                return NOT_AVAILABLE_FLOAT;
            return sm27Unittype == Sm27UnitType.MILES ? dcuData.DcuDataHashMap[RtdType.DataType.RawVehicleOdo].Value / 10.0f * KM_TO_MILES_FACTOR : dcuData.DcuDataHashMap[RtdType.DataType.RawVehicleOdo].Value / 10.0f;
        }

        #endregion Odometer (Only the vehicle odometer)

        #region Vehicle Trip Distance

        /// <summary>
        /// Trip distance is also in tenths of a kilometre: raw 253 gives 25.3 km, about 15.72
        /// miles, or 25300 for METER; other units fall back to kilometres.
        /// </summary>
        private static float getTripDist(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripDistance))
                return NOT_AVAILABLE_FLOAT;

            if (sm27Unittype == Sm27UnitType.MILES)
                return dcuData.DcuDataHashMap[RtdType.DataType.TripDistance].Value / 10.0f * KM_TO_MILES_FACTOR;
            else
                return sm27Unittype == Sm27UnitType.METER ? dcuData.DcuDataHashMap[RtdType.DataType.TripDistance].Value / 10.0f * 1000.0f : dcuData.DcuDataHashMap[RtdType.DataType.TripDistance].Value / 10.0f;
        }

        #endregion Vehicle Trip Distance

        #region Trip Time

        /// <summary>
        /// Both timestamps are stored as text and parsed with Convert.ToInt32, so a non-numeric
        /// string throws FormatException, which getSM27Value passes on to its caller. The
        /// difference is treated as seconds: start 1000 and stop 4600 give 3600, or 1.00 for HOUR.
        /// </summary>
        private static float getTripTime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripStopTime) || !isAvailable(RtdType.DataType.TripStartTime))
                return NOT_AVAILABLE_FLOAT;

            int num = Convert.ToInt32(dcuData.DcuDataHashMap[RtdType.DataType.TripStopTime].StringValue) - Convert.ToInt32(dcuData.DcuDataHashMap[RtdType.DataType.TripStartTime].StringValue);

            return sm27Unittype == Sm27UnitType.HOUR ? num / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? num / 60.0f : num;
        }

        #endregion Trip Time

        #region Speed (Wheel-Based Speed, GPS Speed)

        /// <summary>
        /// The int cast truncates rather than rounds, so 100 km/h becomes 62 mph, not 62.14.
        /// </summary>
        private static int getSpeed(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.RawRoadSpeed))
                return NOT_AVAILABLE;

            return sm27Unittype == Sm27UnitType.MILES_PER_HOUR ? (int)(dcuData.DcuDataHashMap[RtdType.DataType.RawRoadSpeed].Value * KM_TO_MILES_FACTOR) : (int)dcuData.DcuDataHashMap[RtdType.DataType.RawRoadSpeed].Value;
        }

        /// <summary>
        /// Applies the same conversion as getSpeed to the GPS speed reading.
        /// </summary>
        private static int getGpsSpeed(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.RawGpsSpeed))
                return NOT_AVAILABLE;

            return sm27Unittype == Sm27UnitType.MILES_PER_HOUR ? (int)(dcuData.DcuDataHashMap[RtdType.DataType.RawGpsSpeed].Value * KM_TO_MILES_FACTOR) : (int)dcuData.DcuDataHashMap[RtdType.DataType.RawGpsSpeed].Value;
        }

        #endregion Speed (Wheel-Based Speed, GPS Speed)

        #region Over Speed (OverSpdCnt, OverSpdTime, OverSpdPercent)

        private static int OverSpdCnt { get { return !isAvailable(RtdType.DataType.TripOverSpdCount) ? NOT_AVAILABLE : (int)dcuData.DcuDataHashMap[RtdType.DataType.TripOverSpdCount].Value; } }

        /// <summary>
        /// Over-speed time is taken as seconds and scaled exactly like the idle time.
        /// </summary>
        private static float getOverSpdTtime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripOverSpdTime))
                return NOT_AVAILABLE_FLOAT;

            float tripOverSpdTime = dcuData.DcuDataHashMap[RtdType.DataType.TripOverSpdTime].Value;

            return sm27Unittype == Sm27UnitType.HOUR ? tripOverSpdTime / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? tripOverSpdTime / 60.0f : tripOverSpdTime;
        }

        /// <summary>
        /// Both times are fetched in the same unit, so the unit cancels in the ratio: 300 s of
        /// over-speed in a 3600 s trip gives 8.33. An over-speed time above the trip time, or a
        /// zero trip time, yields the sentinel instead of a value over 100 or a division by zero.
        /// </summary>
        private static float getOverSpdPercent(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripOverSpdTime) || !isAvailable(RtdType.DataType.TripStopTime) || !isAvailable(RtdType.DataType.TripStartTime))
                return NOT_AVAILABLE_FLOAT;

            float overSpdTtime = getOverSpdTtime(sm27Unittype);
            float tripTime = getTripTime(sm27Unittype);
            return overSpdTtime > tripTime || tripTime == 0.0f ? NOT_AVAILABLE_FLOAT : overSpdTtime / tripTime * PERCENT_FACTOR;
        }

        #endregion Over Speed (OverSpdCnt, OverSpdTime, OverSpdPercent)

        #region Over Revolution Per Minute (RPM, OverRevCount, OverRevTime, OverRevPercent)

        /// <summary>
        /// RPM and OverRevCount truncate the raw reading to int.
        /// </summary>
        private static int RPM { get { return !isAvailable(RtdType.DataType.RawRPM) ? NOT_AVAILABLE : (int)dcuData.DcuDataHashMap[RtdType.DataType.RawRPM].Value; } }

        private static int OverRevCount { get { return !isAvailable(RtdType.DataType.TripOverRevCount) ? NOT_AVAILABLE : (int)dcuData.DcuDataHashMap[RtdType.DataType.TripOverRevCount].Value; } }

        private static float getOverRevTime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripOverRevTime))
                return NOT_AVAILABLE_FLOAT;

            float tripOverRevTime = dcuData.DcuDataHashMap[RtdType.DataType.TripOverRevTime].Value;

            return sm27Unittype == Sm27UnitType.HOUR ? tripOverRevTime / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? tripOverRevTime / 60.0f : tripOverRevTime;
        }

        /// <summary>
        /// Mirrors getOverSpdPercent using over-rev time, including the rejection of ratios above
        /// 100 and of a zero trip time.
        /// </summary>
        private static float getOverRevPercent(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripOverRevTime) || !isAvailable(RtdType.DataType.TripStopTime) || !isAvailable(RtdType.DataType.TripStartTime))
                return NOT_AVAILABLE_FLOAT;

            float overRevTime = getOverRevTime(sm27Unittype);
            float tripTime = getTripTime(sm27Unittype);
            return overRevTime > tripTime || tripTime == 0.0f ? NOT_AVAILABLE_FLOAT : overRevTime / tripTime * PERCENT_FACTOR;
        }

        #endregion Over Revolution Per Minute (RPM, OverRevCount, OverRevTime, OverRevPercent)

        #region Fuel Usage (FuelEcoTrip, FuelEcoInst, FuelUsage)

        /// <summary>
        /// Derives economy from trip distance and trip fuel, with each case choosing the distance
        /// and volume units its ratio needs. For example, 25.3 km on 2 L gives 7.91 for L/100 km
        /// and 12.65 for km/L, and unknown units fall back to km/L. Float division by zero does not
        /// throw, so zero fuel or distance gives Infinity or NaN rather than reaching the catch.
        /// </summary>
        private static float getFuelEcoTrip(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripDistance) || !isAvailable(RtdType.DataType.TripVehicleFuel))
                return NOT_AVAILABLE_FLOAT;

            try
            {
                switch (sm27Unittype)
                {
                    case Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER:
                        // Divides litres by hundreds of kilometres, so 2 L over 25.3 km is 2 /
                        // 0.253.
                        return getFuelUsage(Sm27UnitType.LITRE) / (getTripDist(Sm27UnitType.KILOMETER) / PERCENT_FACTOR);
                    case Sm27UnitType.KILOMETER_PER_LITER:
                        return getTripDist(Sm27UnitType.KILOMETER) / getFuelUsage(Sm27UnitType.LITRE);
                    case Sm27UnitType.MILES_PER_GALLON_US:
                        return getTripDist(Sm27UnitType.MILES) / getFuelUsage(Sm27UnitType.US_GALLON);
                    case Sm27UnitType.MILES_PER_GALLON_UK:
                        return getTripDist(Sm27UnitType.MILES) / getFuelUsage(Sm27UnitType.UK_GALLON);
                    default:
                        return getTripDist(Sm27UnitType.KILOMETER) / getFuelUsage(Sm27UnitType.LITRE);
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("RtComputeData", "!Exception e = " + ex.Message);
                return NOT_AVAILABLE_FLOAT;
            }
        }

        /// <summary>
        /// Prefers the fuel-usage reading and derives economy from road speed and fuel rate only
        /// when that reading is stale. If neither source is fresh, the final return gives the
        /// sentinel. An unknown unit returns km/L in the first branch but the sentinel in the
        /// second.
        /// </summary>
        private static float getFuelEcoInst(Sm27UnitType sm27Unittype)
        {
            try
            {
                if (isAvailable(RtdType.DataType.RawFuelUsage))
                {
                    // Raw 6144 gives num 12, which the cases treat as km/L, so the L/100 km result
                    // is 100 / 12 ≈ 8.33.
                    float num = dcuData.DcuDataHashMap[RtdType.DataType.RawFuelUsage].Value / FUEL_USAGE_FACTOR;
                    switch (sm27Unittype)
                    {
                        case Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER:
                            return PERCENT_FACTOR * (1.0f / num);
                        case Sm27UnitType.KILOMETER_PER_LITER:
                            return num;
                        case Sm27UnitType.MILES_PER_GALLON_US:
                            return num * 2.3521457f;
                        case Sm27UnitType.MILES_PER_GALLON_UK:
                            return num * 2.8248115f;
                        default:
                            return num;
                    }
                }
                else if (isAvailable(RtdType.DataType.RawRoadSpeed) && isAvailable(RtdType.DataType.RawFuelRate))
                {
                    // Speed in km/h divided by the fuel rate gives the ratio: 90 km/h at raw rate
                    // 100 (5 after scaling) gives 18, or 100 / 18 ≈ 5.56 for L/100 km.
                    float kph = dcuData.DcuDataHashMap[RtdType.DataType.RawRoadSpeed].Value;
                    float num = dcuData.DcuDataHashMap[RtdType.DataType.RawFuelRate].Value * FUEL_RATE_FACTOR;
                    switch (sm27Unittype)
                    {
                        case Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER:
                            return PERCENT_FACTOR / (kph / num);
                        case Sm27UnitType.KILOMETER_PER_LITER:
                            return kph / num;
                        case Sm27UnitType.MILES_PER_GALLON_US:
                            // The mpg cases use getSpeed, which truncates mph to an int before the
                            // division.
                            return getSpeed(Sm27UnitType.MILES_PER_HOUR) / (num * LITRES_TO_US_GALLON_FACTOR);
                        case Sm27UnitType.MILES_PER_GALLON_UK:
                            return getSpeed(Sm27UnitType.MILES_PER_HOUR) / (num * LITRES_TO_UK_GALLON_FACTOR);
                        default:
                            return NOT_AVAILABLE_FLOAT;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug("RtComputeData", "Exception e = " + ex.Message);
                return NOT_AVAILABLE_FLOAT;
            }
            return NOT_AVAILABLE_FLOAT;
        }

        /// <summary>
        /// Trip fuel is taken as litres: 10 L gives 2.64 US gallons or 2.20 UK gallons, and any
        /// other unit returns litres unchanged.
        /// </summary>
        private static float getFuelUsage(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripVehicleFuel))
                return NOT_AVAILABLE_FLOAT;

            float num = dcuData.DcuDataHashMap[RtdType.DataType.TripVehicleFuel].Value;
            return sm27Unittype == Sm27UnitType.UK_GALLON ? num * 0.219969f : sm27Unittype == Sm27UnitType.US_GALLON ? num * 0.264172f : num;
        }

        #endregion Fuel Usage (FuelEcoTrip, FuelEcoInst, FuelUsage)

        #region Braking_Region (Braking Trip Distance, Braking Count, Harsh Braking Trip Count, Braking Time, Braking Distance Percentage, Braking Time Percentage)

        /// <summary>
        /// Trip brake distance is treated as metres: 1500 gives 1.5 km or about 0.93 miles, and
        /// other units return metres.
        /// </summary>
        private static float getBrkDistTrip(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripBrakeDistance))
                return NOT_AVAILABLE_FLOAT;

            if (sm27Unittype == Sm27UnitType.KILOMETER)
                return dcuData.DcuDataHashMap[RtdType.DataType.TripBrakeDistance].Value / 1000.0f;
            else
                return sm27Unittype == Sm27UnitType.MILES ? dcuData.DcuDataHashMap[RtdType.DataType.TripBrakeDistance].Value / 1000.0f * KM_TO_MILES_FACTOR : dcuData.DcuDataHashMap[RtdType.DataType.TripBrakeDistance].Value;
        }

        private static int BrkCnt { get { return !isAvailable(RtdType.DataType.TripBrakeCount) ? NOT_AVAILABLE : (int)dcuData.DcuDataHashMap[RtdType.DataType.TripBrakeCount].Value; } }

        private static int HarshBrkTripCnt { get { return !isAvailable(RtdType.DataType.TripHarshBrakeCount) ? NOT_AVAILABLE : (int)dcuData.DcuDataHashMap[RtdType.DataType.TripHarshBrakeCount].Value; } }

        private static float getBrkTime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripBrakeOn))
                return NOT_AVAILABLE_FLOAT;

            float num = dcuData.DcuDataHashMap[RtdType.DataType.TripBrakeOn].Value;
            return sm27Unittype == Sm27UnitType.HOUR ? num / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? num / 60.0f : num;
        }

        /// <summary>
        /// Both getters receive the same unit, and the trip distance is multiplied by 1000 before
        /// dividing. For a unit neither getter converts, braking stays in metres and trip distance
        /// in kilometres, so 1500 m over 25.3 km gives 1500 / 25300 × 100 ≈ 5.93. A zero trip
        /// distance yields the sentinel.
        /// </summary>
        private static float getBrkDistPercent(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripBrakeDistance) || !isAvailable(RtdType.DataType.TripDistance))
                return NOT_AVAILABLE_FLOAT;

            float brkDistTrip = getBrkDistTrip(sm27Unittype);
            float tripDist = getTripDist(sm27Unittype);
            return tripDist == 0.0f ? NOT_AVAILABLE_FLOAT : brkDistTrip / (tripDist * 1000.0f) * PERCENT_FACTOR;
        }

        /// <summary>
        /// Divides brake-on time by trip time, both in the requested unit; only a zero trip time is
        /// rejected, so the result is not capped at 100.
        /// </summary>
        private static float getBrkTimePercent(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripBrakeOn) || !isAvailable(RtdType.DataType.TripStopTime) || !isAvailable(RtdType.DataType.TripStartTime))
                return NOT_AVAILABLE_FLOAT;

            float brkTime = getBrkTime(sm27Unittype);
            float tripTime = getTripTime(sm27Unittype);
            return tripTime == 0.0f ? NOT_AVAILABLE_FLOAT : brkTime / tripTime * PERCENT_FACTOR;
        }

        #endregion Braking_Region (Braking Trip Distance, Braking Count, Harsh Braking Trip Count, Braking Time, Braking Distance Percentage, Braking Time Percentage)

        #region Power Take Out (PTO) (PTO Count, PTO Time)

        /// <summary>
        /// The three readings only gate the result; the count itself comes from the static
        /// DcuDataMessage.PTOCount, not from the data map.
        /// </summary>
        private static int PTOCnt { get { return !isAvailable(RtdType.DataType.EventState) || !isAvailable(RtdType.DataType.TripStarted) || !isAvailable(RtdType.DataType.RawPtoStatus) ? NOT_AVAILABLE : DcuDataMessage.PTOCount; } }

        private static float getPTOTime(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.TripPTOTime))
                return NOT_AVAILABLE_FLOAT;

            float num = dcuData.DcuDataHashMap[RtdType.DataType.TripPTOTime].Value;
            return sm27Unittype == Sm27UnitType.HOUR ? num / 3600.0f : sm27Unittype == Sm27UnitType.MINUTE ? num / 60.0f : num;
        }

        #endregion Power Take Out (PTO) (PTO Count, PTO Time)

        #region Oil Pressure

        /// <summary>
        /// The int cast drops any fraction of the kPa reading before conversion: 300 kPa gives
        /// about 43.51 psi, and other units return kPa.
        /// </summary>
        private static float getOilPressure(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.RawOilPressure))
                return NOT_AVAILABLE_FLOAT;

            int rawOilPressure = (int)dcuData.DcuDataHashMap[RtdType.DataType.RawOilPressure].Value;

            return sm27Unittype == Sm27UnitType.POUND_PER_SQUARE_INCH ? rawOilPressure * KPA_TO_PSI_FACTOR : rawOilPressure;
        }

        #endregion Oil Pressure

        #region Water Temperature

        /// <summary>
        /// The Celsius value is truncated to int, converted, then truncated again: 37 gives 98
        /// rather than 98.6, and 90 gives 194.
        /// </summary>
        private static int getWaterTemp(Sm27UnitType sm27Unittype)
        {
            if (!isAvailable(RtdType.DataType.RawCoolantTemp))
                return NOT_AVAILABLE;

            int num = (int)dcuData.DcuDataHashMap[RtdType.DataType.RawCoolantTemp].Value;
            return sm27Unittype == Sm27UnitType.FARENHEIT ? (int)(num * 1.8f + 32.0f) : num;
        }

        #endregion Water Temperature

        #region Availability

        /// <summary>
        /// A reading counts as available only if its map entry is non-null and was updated within
        /// twice the controller's update period. With a 5 s period, a value 9 s old passes and one
        /// 11 s old does not. This dereferences both dcuData and emsController, so both must be set
        /// first.
        /// </summary>
        private static bool isAvailable(RtdType.DataType rtdType)
        {
            DcuDataMessage.ValueTimePair valueTimePair = dcuData.DcuDataHashMap[rtdType];
            if (valueTimePair == null)
                return false;

            return (DateTime.Now - valueTimePair.LastUpdateTime).TotalSeconds <= emsController.dataUpdate.DataUpdatePeriodInSeconds * 2;
        }

        #endregion Availability

        #region Public Method

        /// <summary>
        /// Maps each requested data type to its getter and formats the result. Distances, times,
        /// percentages, fuel and oil pressure get two decimals, engine hours and the odometer get
        /// one, and counts, speeds, RPM and water temperature are integers. ToString and
        /// interpolation use the current culture, so the decimal separator follows it. A data type
        /// not listed in the switch returns an empty string.
        /// </summary>
        public static string getSM27Value(Sm27DataType sm27Datatype, Sm27UnitType sm27Unittype)
        {
            string sm27Value = "";
            switch (sm27Datatype)
            {
                case Sm27DataType.ENGINE_HOURS:
                    sm27Value = $"{EngineHours:0.0}";
                    break;
                case Sm27DataType.IDLE_TIME:
                    sm27Value = getIdleTime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.VEHICLE_ODOMETER:
                    sm27Value = getOdometer(sm27Unittype).ToString("0.0");
                    break;
                case Sm27DataType.VEHICLE_TRIP_DISTANCE:
                    sm27Value = getTripDist(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.TRIP_TIME:
                    sm27Value = getTripTime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.WHEEL_BASED_SPEED:
                    sm27Value = $"{getSpeed(sm27Unittype)}";
                    break;
                case Sm27DataType.GPS_SPEED:
                    sm27Value = $"{getGpsSpeed(sm27Unittype)}";
                    break;
                case Sm27DataType.OVER_SPPED_COUNT:
                    sm27Value = $"{OverSpdCnt}";
                    break;
                case Sm27DataType.OVER_SPEED_TIME:
                    sm27Value = getOverSpdTtime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                    sm27Value = getOverSpdPercent(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.RPM:
                    sm27Value = $"{RPM}";
                    break;
                case Sm27DataType.OVER_REV_COUNT:
                    sm27Value = $"{OverRevCount}";
                    break;
                case Sm27DataType.OVER_REV_TIME:
                    sm27Value = getOverRevTime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                    sm27Value = getOverRevPercent(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.FUEL_ECONOMY_TRIP:
                    sm27Value = getFuelEcoTrip(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.FUEL_ECONOMY_INSTANT:
                    sm27Value = getFuelEcoInst(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.FUEL_USAGE:
                    sm27Value = getFuelUsage(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.BRAKING_DISTANCE_TRIP:
                    sm27Value = getBrkDistTrip(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.BRAKING_COUNT:
                    sm27Value = $"{BrkCnt}";
                    break;
                case Sm27DataType.BRAKING_HARSH_TRIP_COUNT:
                    sm27Value = $"{HarshBrkTripCnt}";
                    break;
                case Sm27DataType.BRAKING_TIME_TRIP:
                    sm27Value = getBrkTime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                    sm27Value = getBrkDistPercent(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                    sm27Value = getBrkTimePercent(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.PTO_COUNT:
                    sm27Value = $"{PTOCnt}";
                    break;
                case Sm27DataType.PTO_TIME:
                    sm27Value = getPTOTime(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.OIL_PRESSURE:
                    sm27Value = getOilPressure(sm27Unittype).ToString("0.00");
                    break;
                case Sm27DataType.WATER_TEMP:
                    sm27Value = $"{getWaterTemp(sm27Unittype)}";
                    break;
                case Sm27DataType.VEHICLE_VIN:
                    // Unlike the numeric cases, an unavailable VIN yields an empty string rather
                    // than -999.
                    sm27Value = VehicleVIN;
                    break;
            }
            return sm27Value;
        }

        #endregion Public Method
    }
}
