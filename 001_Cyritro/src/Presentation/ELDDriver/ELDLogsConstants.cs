/*
 * Lists the keys of the logs summary table and maps each one to its localized label.
 * GetSummaryKeyString reads labels through the given fragment's resources, so the fragment must be
 * attached to an activity when it is called.
 */
using System;
namespace Cyritro.Presentation.ELDDriver
{
    public class ELDLogsConstants
    {
        /// <summary>
        /// Members get the default values 0 to 14 in declaration order, so DRIVER_ID is 0 and
        /// COMMODITY is 14. Reordering them changes their numbers.
        /// </summary>
        public enum LogsSummaryKey
        {
            DRIVER_ID,
            DATE,
            CURRENT_STATUS,
            START_DATE_AND_TIME,
            CURRENT_STATUS_TIME,
            TOTAL_MILES,
            DRIVE_TIME,
            DUTY_STATUS_TIME,
            ON_DUTY_TIME,
            SEVEN_EIGHT_DAY_DUTY_TIME,
            SLEEPER_BIRTH_TIME,
            CARRIER,
            MANIFEST,
            SHIPPER,
            COMMODITY
        }

        /// <summary>
        /// Each of the fifteen keys has its own case. DATE and CURRENT_STATUS use the shared HOS
        /// title strings, and CARRIER uses the same string as the header view's carrier row.
        /// </summary>
        public static string GetSummaryKeyString(LogsSummaryKey key, Android.App.Fragment fragment)
        {
            switch (key)
            {
                case LogsSummaryKey.DRIVER_ID:
                    return fragment.GetString(Resource.String.Cyritro_ELD_DriverId);
                case LogsSummaryKey.DATE:
                    return fragment.GetString(Resource.String.Cyritro_HOS_DateTitle);
                case LogsSummaryKey.CURRENT_STATUS:
                    return fragment.GetString(Resource.String.Cyritro_HOS_DutyStatusTitle);
                case LogsSummaryKey.START_DATE_AND_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_start_date_time);
                case LogsSummaryKey.CURRENT_STATUS_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_current_status_time);
                case LogsSummaryKey.TOTAL_MILES:
                    return fragment.GetString(Resource.String.Cyritro_ELD_total_distance);
                case LogsSummaryKey.DRIVE_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_driving_time);
                case LogsSummaryKey.DUTY_STATUS_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_duty_status_time);
                case LogsSummaryKey.ON_DUTY_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_on_duty_time);
                case LogsSummaryKey.SEVEN_EIGHT_DAY_DUTY_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_7_8_day_duty_time);
                case LogsSummaryKey.SLEEPER_BIRTH_TIME:
                    return fragment.GetString(Resource.String.Cyritro_ELD_sleeper_berth_time);
                case LogsSummaryKey.CARRIER:
                    return fragment.GetString(Resource.String.Cyritro_ELD_Carrier);
                case LogsSummaryKey.MANIFEST:
                    return fragment.GetString(Resource.String.Cyritro_ELD_manifest_number);
                case LogsSummaryKey.SHIPPER:
                    return fragment.GetString(Resource.String.Cyritro_ELD_shipper);
                case LogsSummaryKey.COMMODITY:
                    return fragment.GetString(Resource.String.Cyritro_ELD_commodity);

                // Reached only by a value outside the declared members, such as
                // (LogsSummaryKey)99. That value gets an empty label instead of an exception.
                default:
                    return "";
            }
        }
    }
}
