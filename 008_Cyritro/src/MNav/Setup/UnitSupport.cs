/*
 * Defines the data kinds a screen cell can show and the units each may be displayed in, with three
 * lookups over them. Validate checks a kind/unit pair, GetUnitType picks a default unit from a
 * measurement-system code, and GetUnitTypes lists the units offered for a kind. A static
 * constructor fills two dictionaries from the enums so that numeric values can be turned back into
 * members.
 */
using System.Collections.Generic;
namespace Cyritro.MNav.Setup
{
    public class UnitSupport
    {
        /// <summary>
        /// Measurement-system codes read by GetUnitType; NONE or any unknown number takes each
        /// case's final fallback, for example KILOMETER for distances but HOUR for the switchable
        /// time types.
        /// </summary>
        public const int NONE = 0;
        public const int SI = 1;
        public const int US = 2;
        public const int UK = 3;

        //dataType;
        public enum Sm27DataType
        {
            /// <summary>
            /// A cell set to NONE has no trip statistic; DcuDataMessage skips such cells, and
            /// Validate accepts it with any unit.
            /// </summary>
            NONE = 0,
            ENGINE_HOURS = 1,
            VEHICLE_ODOMETER = 2,
            VEHICLE_TRIP_DISTANCE = 3,
            TRIP_TIME = 4,
            WHEEL_BASED_SPEED = 5,
            GPS_SPEED = 6,
            OVER_SPPED_COUNT = 7,
            OVER_SPEED_TIME = 8,
            OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME = 9,
            RPM = 10,
            OVER_REV_COUNT = 11,
            OVER_REV_TIME = 12,
            OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME = 13,
            FUEL_ECONOMY_TRIP = 14,
            FUEL_ECONOMY_INSTANT = 15,
            FUEL_USAGE = 16,
            BRAKING_DISTANCE_TRIP = 17,
            BRAKING_COUNT = 18,
            BRAKING_TIME_TRIP = 19,
            BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME = 20,
            BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME = 21,
            PTO_COUNT = 22,
            PTO_TIME = 23,
            OIL_PRESSURE = 24,
            WATER_TEMP = 25,
            IDLE_TIME = 26,
            BRAKING_HARSH_TRIP_COUNT = 27,
            VEHICLE_VIN = 28,
            TripMileageDataType = 29,
            TripLowGearCountDataType = 30,
            TripSoftAbuseDataType = 31,
            TripLowGearAltDataType = 32,
            TripLowGearTimeDataType = 33,
            TripIdleCountDataType = 34,
            TripIdleFuelConsumedDataType = 35,
            TripIdleCostDataType = 36,
            TripRapidAccelerationTimeDataType = 37,
            TripRapidAccelerationCountDataType = 38,
            TripRapidAccelerationFuelDataType = 39,
            TripRapidAccelerationCostDataType = 40,
            TripSevereWarningEventDataType = 41,
            TripSevereWarningCountDataType = 42,
            TripPacingTimeDataType = 43,
            TripPacingCountDataType = 44,
            RtDistanceDataType = 45
        }

        public enum Sm27UnitType
        {
            /// <summary>
            /// Counts and percentages use this unit, since they have no physical unit.
            /// </summary>
            NONE = 0,
            SECOND = 1,
            MINUTE = 2,
            HOUR = 3,
            METER = 4,
            KILOMETER = 5,
            MILES = 6,
            KILOMETER_PER_HOUR = 7,
            MILES_PER_HOUR = 8,
            RPM = 9,
            ONE_OVER_ONE_HUNDRED_KILOMETER = 10,
            KILOMETER_PER_LITER = 11,
            MILES_PER_GALLON_US = 12,
            MILES_PER_GALLON_UK = 13,
            LITRE = 14,
            US_GALLON = 15,
            UK_GALLON = 16,
            KILOPASCAL = 17,
            POUND_PER_SQUARE_INCH = 18,
            CELSIUS = 19,
            FARENHEIT = 20,

        }

        /// <summary>
        /// Filled from the enum values, so the lookups below throw KeyNotFoundException only for a
        /// value no member has.
        /// </summary>
        private static readonly IDictionary<int?, Sm27DataType> DataType_MAP = new Dictionary<int?, Sm27DataType>();
        /// <summary>
        /// Same scheme as DataType_MAP, for unit values; the nullable key type lets callers pass a
        /// plain int through implicit conversion.
        /// </summary>
        private static readonly IDictionary<int?, Sm27UnitType> UnitType_MAP = new Dictionary<int?, Sm27UnitType>();

        /// <summary>
        /// Runs before the class is first used, so both maps are complete before getDataTypeByValue
        /// or getUnitTypeByValue read them; each enum member contributes one entry keyed by its
        /// numeric value.
        /// </summary>
        static UnitSupport()
        {
            foreach (Sm27DataType dataType in System.Enum.GetValues(typeof(Sm27DataType)))
            {
                DataType_MAP[(int)dataType] = dataType;
            }
            foreach (Sm27UnitType unitType in System.Enum.GetValues(typeof(Sm27UnitType)))
            {
                UnitType_MAP[(int)unitType] = unitType;
            }
        }

        /// <summary>
        /// Groups data kinds by the unit family they allow, so Validate(GPS_SPEED, MILES_PER_HOUR)
        /// is true while Validate(GPS_SPEED, MILES) is false.
        /// </summary>
        public static bool Validate(Sm27DataType dataType, Sm27UnitType unit)
        {
            switch (dataType)
            {
                case Sm27DataType.ENGINE_HOURS:
                    return unit == Sm27UnitType.HOUR;
                case Sm27DataType.VEHICLE_ODOMETER:
                    return unit == Sm27UnitType.KILOMETER || unit == Sm27UnitType.MILES;
                case Sm27DataType.WHEEL_BASED_SPEED:
                case Sm27DataType.GPS_SPEED:
                    return unit == Sm27UnitType.KILOMETER_PER_HOUR || unit == Sm27UnitType.MILES_PER_HOUR;
                // Counts and percentages carry no unit, so only NONE passes.
                case Sm27DataType.OVER_SPPED_COUNT:
                case Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.OVER_REV_COUNT:
                case Sm27DataType.OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.BRAKING_COUNT:
                case Sm27DataType.BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.PTO_COUNT:
                case Sm27DataType.BRAKING_HARSH_TRIP_COUNT:
                    return unit == Sm27UnitType.NONE;
                // Every duration type accepts any of the three time units.
                case Sm27DataType.TRIP_TIME:
                case Sm27DataType.OVER_SPEED_TIME:
                case Sm27DataType.OVER_REV_TIME:
                case Sm27DataType.BRAKING_TIME_TRIP:
                case Sm27DataType.PTO_TIME:
                case Sm27DataType.IDLE_TIME:
                    return unit == Sm27UnitType.HOUR || unit == Sm27UnitType.MINUTE || unit == Sm27UnitType.SECOND;
                case Sm27DataType.RPM:
                    return unit == Sm27UnitType.RPM;
                case Sm27DataType.FUEL_ECONOMY_TRIP:
                case Sm27DataType.FUEL_ECONOMY_INSTANT:
                    return unit == Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER || unit == Sm27UnitType.KILOMETER_PER_LITER ||
                            unit == Sm27UnitType.MILES_PER_GALLON_US || unit == Sm27UnitType.MILES_PER_GALLON_UK;
                case Sm27DataType.FUEL_USAGE:
                    return unit == Sm27UnitType.LITRE || unit == Sm27UnitType.US_GALLON || unit == Sm27UnitType.UK_GALLON;
                // Trip and braking distance also accept METER, unlike the odometer.
                case Sm27DataType.VEHICLE_TRIP_DISTANCE:
                case Sm27DataType.BRAKING_DISTANCE_TRIP:
                    return unit == Sm27UnitType.KILOMETER || unit == Sm27UnitType.MILES || unit == Sm27UnitType.METER;
                case Sm27DataType.OIL_PRESSURE:
                    return unit == Sm27UnitType.KILOPASCAL || unit == Sm27UnitType.POUND_PER_SQUARE_INCH;
                case Sm27DataType.WATER_TEMP:
                    return unit == Sm27UnitType.CELSIUS || unit == Sm27UnitType.FARENHEIT;
                // NONE accepts every unit, so an unconfigured cell always validates.
                case Sm27DataType.NONE:
                    return true;
                // Types listed in no case, namely VEHICLE_VIN and the members from 29 on, are
                // rejected whatever the unit.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Chooses one default unit for a data type from a measurement-system code; types with a
        /// fixed unit ignore the code. For example, FUEL_USAGE gives UK_GALLON with UK and LITRE
        /// with SI, while OIL_PRESSURE with UK gives KILOPASCAL.
        /// </summary>
        public static Sm27UnitType GetUnitType(int unit, Sm27DataType dataType)
        {
            Sm27UnitType unitType;

            switch (dataType)
            {
                // These three are always shown in hours, whatever the system.
                case Sm27DataType.ENGINE_HOURS:
                case Sm27DataType.TRIP_TIME:
                case Sm27DataType.PTO_TIME:
                    unitType = Sm27UnitType.HOUR;
                    break;
                case Sm27DataType.OVER_SPEED_TIME:
                case Sm27DataType.OVER_REV_TIME:
                case Sm27DataType.BRAKING_TIME_TRIP:
                case Sm27DataType.IDLE_TIME:
                    // Only SI switches these to minutes; US, UK and any other code give hours.
                    unitType = unit == UnitSupport.SI ? Sm27UnitType.MINUTE : Sm27UnitType.HOUR;
                    break;
                case Sm27DataType.VEHICLE_ODOMETER:
                case Sm27DataType.VEHICLE_TRIP_DISTANCE:
                case Sm27DataType.BRAKING_DISTANCE_TRIP:
                    // US and UK share miles; SI, NONE or any unknown code give kilometres.
                    unitType = (unit == UnitSupport.US || unit == UnitSupport.UK) ? Sm27UnitType.MILES : Sm27UnitType.KILOMETER;
                    break;
                case Sm27DataType.WHEEL_BASED_SPEED:
                case Sm27DataType.GPS_SPEED:
                    unitType = (unit == UnitSupport.US || unit == UnitSupport.UK) ? Sm27UnitType.MILES_PER_HOUR : Sm27UnitType.KILOMETER_PER_HOUR;
                    break;
                case Sm27DataType.RPM:
                    unitType = Sm27UnitType.RPM;
                    break;
                case Sm27DataType.FUEL_ECONOMY_TRIP:
                case Sm27DataType.FUEL_ECONOMY_INSTANT:
                    // US and UK each get their own gallon-based unit, and every other code falls
                    // to ONE_OVER_ONE_HUNDRED_KILOMETER; KILOMETER_PER_LITER is never chosen here.
                    unitType = unit == UnitSupport.US ? Sm27UnitType.MILES_PER_GALLON_US :
                        unit == UnitSupport.UK ? Sm27UnitType.MILES_PER_GALLON_UK : Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER;
                    break;
                case Sm27DataType.FUEL_USAGE:
                    unitType = unit == UnitSupport.US ? Sm27UnitType.US_GALLON :
                        unit == UnitSupport.UK ? Sm27UnitType.UK_GALLON : Sm27UnitType.LITRE;
                    break;
                case Sm27DataType.OIL_PRESSURE:
                    // Pressure, like temperature below, switches only for US; UK keeps the SI
                    // unit.
                    unitType = unit == UnitSupport.US ? Sm27UnitType.POUND_PER_SQUARE_INCH : Sm27UnitType.KILOPASCAL;
                    break;
                case Sm27DataType.WATER_TEMP:
                    unitType = unit == UnitSupport.US ? Sm27UnitType.FARENHEIT : Sm27UnitType.CELSIUS;
                    break;
                default:
                    // Counts, percentages, VEHICLE_VIN and the members from 29 on get no unit.
                    unitType = Sm27UnitType.NONE;
                    break;
            }
            return unitType;
        }

        /// <summary>
        /// Returns the units offered for a data type; each call builds a new array, so callers may
        /// change it, and no case returns an empty one.
        /// </summary>
        public static Sm27UnitType[] GetUnitTypes(Sm27DataType dataType)
        {
            switch (dataType)
            {
                case Sm27DataType.ENGINE_HOURS:
                    return new Sm27UnitType[] { Sm27UnitType.HOUR };

                case Sm27DataType.VEHICLE_ODOMETER:
                case Sm27DataType.VEHICLE_TRIP_DISTANCE:
                    // Odometer and trip distance offer kilometres and miles, while braking
                    // distance below adds METER.
                    return new Sm27UnitType[] { Sm27UnitType.KILOMETER, Sm27UnitType.MILES };

                case Sm27DataType.WHEEL_BASED_SPEED:
                case Sm27DataType.GPS_SPEED:
                    return new Sm27UnitType[] { Sm27UnitType.KILOMETER_PER_HOUR, Sm27UnitType.MILES_PER_HOUR };

                case Sm27DataType.OVER_SPPED_COUNT:
                case Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.OVER_REV_COUNT:
                case Sm27DataType.OVER_REV_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.BRAKING_COUNT:
                case Sm27DataType.BRAKING_DISTANCE_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.BRAKING_TIME_PERCENTAGE_AGE_OF_THE_TRIP_TIME:
                case Sm27DataType.PTO_COUNT:
                case Sm27DataType.BRAKING_HARSH_TRIP_COUNT:
                    return new Sm27UnitType[]
                    {
                        Sm27UnitType.NONE
                    };

                case Sm27DataType.TRIP_TIME:
                case Sm27DataType.OVER_SPEED_TIME:
                case Sm27DataType.OVER_REV_TIME:
                case Sm27DataType.BRAKING_TIME_TRIP:
                case Sm27DataType.PTO_TIME:
                case Sm27DataType.IDLE_TIME:
                    // The order is hour, minute, second for every duration type.
                    return new Sm27UnitType[] { Sm27UnitType.HOUR, Sm27UnitType.MINUTE, Sm27UnitType.SECOND };

                case Sm27DataType.RPM:
                    return new Sm27UnitType[] { Sm27UnitType.RPM };
                case Sm27DataType.FUEL_ECONOMY_TRIP:
                case Sm27DataType.FUEL_ECONOMY_INSTANT:
                    return new Sm27UnitType[]
                    {
                        Sm27UnitType.ONE_OVER_ONE_HUNDRED_KILOMETER, Sm27UnitType.KILOMETER_PER_LITER,
                        Sm27UnitType.MILES_PER_GALLON_US, Sm27UnitType.MILES_PER_GALLON_UK
                    };
                case Sm27DataType.FUEL_USAGE:
                    return new Sm27UnitType[] { Sm27UnitType.LITRE, Sm27UnitType.US_GALLON, Sm27UnitType.UK_GALLON };
                case Sm27DataType.BRAKING_DISTANCE_TRIP:
                    return new Sm27UnitType[] { Sm27UnitType.KILOMETER, Sm27UnitType.MILES, Sm27UnitType.METER };
                case Sm27DataType.OIL_PRESSURE:
                    return new Sm27UnitType[] { Sm27UnitType.KILOPASCAL, Sm27UnitType.POUND_PER_SQUARE_INCH };
                case Sm27DataType.WATER_TEMP:
                    return new Sm27UnitType[] { Sm27UnitType.CELSIUS, Sm27UnitType.FARENHEIT };
                // NONE and any type not listed still get a one-element array holding NONE.
                case Sm27DataType.NONE:
                    return new Sm27UnitType[]
                    {
                        Sm27UnitType.NONE
                    };
                default:
                    return new Sm27UnitType[] { Sm27UnitType.NONE };

            }
        }

        /// <summary>
        /// Turns a stored numeric value back into a data type, so 5 gives WHEEL_BASED_SPEED.
        /// </summary>
        public static Sm27DataType getDataTypeByValue(int value)
        {
            return DataType_MAP[value];
        }

        /// <summary>
        /// Does the same for units, so 19 gives CELSIUS.
        /// </summary>
        public static Sm27UnitType getUnitTypeByValue(int value)
        {
            return UnitType_MAP[value];
        }
    }
}
