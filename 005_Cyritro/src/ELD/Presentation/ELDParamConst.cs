/*
 * Holds fixed string keys, each starting with "par", that name driver-log values such as driver
 * ID, log date and co-driver ID.
 */
namespace Cyritro.ELD.Presentation
{
    public class ELDParamConst
    {
        public const string DRIVER_LOG_DRIVER_ID = "parDriverLogDriverID";
        public const string DRIVER_LOG_DATE = "parDriverLogDate";

        public const string DRIVER_LOG_DOT_INSPCTION = "parDriverLogDotInspection";

        public const string CO_DRIVER_ID = "parCoDriverID";

        /// <summary>
        /// The key text drops "Only", so code must use this constant rather than rebuild the key
        /// from the field name.
        /// </summary>
        public const string DRIVER_LOG_DOT_UNAUTHORISED_ONLY = "parDriverLogDOTUnAuthorised";
        public const string DRIVER_LOG_SUGGESTED_EDITS = "parDriverLogSuggestedEdits";

    }
}
