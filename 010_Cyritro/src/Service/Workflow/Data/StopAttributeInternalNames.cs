/*
 * Holds the string keys that name stop attributes. As constants, their values are copied into each
 * assembly that reads them at compile time, so a changed value takes effect there only after a
 * rebuild.
 */
using Cyritro.Workflow;

namespace Cyritro.Service.Workflow.Data
{
    public static class StopAttributeInternalNames
    {
        public const string STOP_BOUNDARY_RADIUS = "StopBoundaryRadius";
        public const string STOP_DISPLAY_NAME = "StopDisplayName";
        /// <summary>
        /// The six keys StopLocation1 to StopLocation6 differ from each other only by their digit
        /// suffix.
        /// </summary>
        public const string STOP_LOCATION_1 = "StopLocation1";
        public const string STOP_LOCATION_2 = "StopLocation2";
        public const string STOP_LOCATION_3 = "StopLocation3";
        public const string STOP_LOCATION_4 = "StopLocation4";
        public const string STOP_LOCATION_5 = "StopLocation5";
        public const string STOP_LOCATION_6 = "StopLocation6";
        public const string STOP_GEOLOCATION = "StopGeoLocation";
        public const string STOP_ARRIVAL_DATE = "StopArrivalDate";
        public const string STOP_ARRIVAL_TIME = "StopArrivalTime";
        public const string STOP_DEPARTURE_DATE = "StopDepartureDate";
        public const string STOP_DEPARTURE_TIME = "StopDepartureTime";
        public const string STOP_TYPE = "StopType";
        /// <summary>
        /// This key has no digit suffix, so it is a separate string from each of the numbered
        /// location keys above.
        /// </summary>
        public const string STOP_LOCATION = "StopLocation";
        public const string STOP_ARRIVAL_TIME_DELAY = "StopArrivalTimeDelay";
        public const string STOP_TIMEZONE = "StopTimezone";
        public const string STOP_SEQUENCE = "StopSequence";
    }
}
