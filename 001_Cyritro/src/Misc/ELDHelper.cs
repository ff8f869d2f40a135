/*
 * Turns ELD status codes and record origins into localized text from the application resources. It
 * also sorts status codes into two groups that overlap but are not the same. Each lookup uses
 * Application.Context, so these helpers need the application to be running.
 */
using Android.App;
using Cyritro.Service.ELD;

namespace Cyritro.Misc
{
    public static class ELDHelper
    {
        /// <summary>
        /// The driver is read only for ExemptDriving. Every branch assigns result, so the empty
        /// start value is never returned.
        /// </summary>
        public static string GetStatusString(this Service.ELD.StatusCode status, ELDDriverUser driver = null)
        {
            string result = "";

            switch (status)
            {
                case Service.ELD.StatusCode.PersonalUseOn:
                    result = Application.Context.GetString(Resource.String.DriverStatus_PersonalConveyance);
                    break;
                // DRIVER_STATUS_1 shares the off-duty label.
                case Service.ELD.StatusCode.OffDuty:
                case Service.ELD.StatusCode.DRIVER_STATUS_1:
                    result = Application.Context.GetString(Resource.String.DriverStatus_OFF);
                    break;
                case Service.ELD.StatusCode.OnDuty:
                    result = Application.Context.GetString(Resource.String.DriverStatus_ON);
                    break;
                case Service.ELD.StatusCode.Driving:
                    result = Application.Context.GetString(Resource.String.DriverStatus_DRIVING);
                    break;
                case Service.ELD.StatusCode.YardMoveOn:
                    result = Application.Context.GetString(Resource.String.DriverStatus_YARD_MOVES);
                    break;
                // The check-result codes below return detail texts rather than duty labels.
                case Service.ELD.StatusCode.CHECKED_NOT_UPDATED:
                    result = Application.Context.GetString(Resource.String.CheckNotUpdatedDetail);
                    break;
                case Service.ELD.StatusCode.NOT_CHECKED:
                    result = Application.Context.GetString(Resource.String.CheckNotCheckedDetail);
                    break;
                case Service.ELD.StatusCode.NOT_DRIVING_TODAY:
                    result = Application.Context.GetString(Resource.String.NotDriverToday);
                    break;
                // DRIVING_TODAY uses the NotOffDuty resource, while NOT_DRIVING_TODAY uses
                // NotDriverToday.
                case Service.ELD.StatusCode.DRIVING_TODAY:
                    result = Application.Context.GetString(Resource.String.NotOffDuty);
                    break;
                // Both uncertified codes show the same uncertified-logs text.
                case Service.ELD.StatusCode.UNCERTIFIED_EDITS:
                case Service.ELD.StatusCode.UNCERTIFIED_EVENTS_AVAILABLE:
                    result = Application.Context.GetString(Resource.String.UncertifiedLogs);
                    break;
                case Service.ELD.StatusCode.IntermediateLogConventional:
                    result = Application.Context.GetString(Resource.String.CheckDetail_IntermediateRecord);
                    break;
                case Service.ELD.StatusCode.IN_MOTION:
                    result = Application.Context.GetString(Resource.String.CheckDetail_InMotion);
                    break;
                // Each malfunction code has its own detail string.
                case Service.ELD.StatusCode.MALF_ELD_EXT:
                    result = Application.Context.GetString(Resource.String.CheckDetail_EldMalf);
                    break;
                case Service.ELD.StatusCode.MALF_POWER:
                    result = Application.Context.GetString(Resource.String.CheckDetail_PowerMalf);
                    break;
                case Service.ELD.StatusCode.MALF_ECM:
                    result = Application.Context.GetString(Resource.String.CheckDetail_EcmMalf);
                    break;
                case Service.ELD.StatusCode.MALF_NO_ECM:
                    result = Application.Context.GetString(Resource.String.CheckDetail_NoEcmMalf);
                    break;
                case Service.ELD.StatusCode.MALF_ENGINE_SYNC:
                    result = Application.Context.GetString(Resource.String.CheckDetail_EngEldSyncMalf);
                    break;
                case Service.ELD.StatusCode.MALF_AE:
                    result = Application.Context.GetString(Resource.String.CheckDetail_EngEldAutoMalf);
                    break;
                case Service.ELD.StatusCode.MALF_BLUETOOTH:
                    result = Application.Context.GetString(Resource.String.CheckDetail_BleMalf);
                    break;
                case Service.ELD.StatusCode.MALF_SENSOR:
                    result = Application.Context.GetString(Resource.String.CheckDetail_SensorMalf);
                    break;
                // Each diagnostic code has its own detail string as well.
                case Service.ELD.StatusCode.DIAG_POWER:
                    result = Application.Context.GetString(Resource.String.CheckDetail_PowerDiag);
                    break;
                case Service.ELD.StatusCode.DIAG_ENGINE_SYNC:
                    result = Application.Context.GetString(Resource.String.CheckDetail_EngEldSyncDiag);
                    break;
                case Service.ELD.StatusCode.DIAG_TIME_POS_COMPLIANCE:
                    result = Application.Context.GetString(Resource.String.CheckDetail_TimePositionDiag);
                    break;
                case Service.ELD.StatusCode.DIAG_DATA_RECORD:
                    result = Application.Context.GetString(Resource.String.CheckDetail_DataRecordDiag);
                    break;
                // The driver's own label is used only when both the driver and its DriverInfo are
                // present. Otherwise the generic adverse-driving text is shown.
                case Service.ELD.StatusCode.ExemptDriving:
                    if (driver != null && driver.DriverInfo != null)
                        result = driver.DriverInfo.ExemptDrivingLabel;
                    else
                        result = Application.Context.GetString(Resource.String.DriverStatus_AdverseDriving);
                    break;
                // Any code not listed, such as an added enum member, shows its enum identifier,
                // which is not localized.
                default:
                    result = status.ToString();
                    break;
            }
            
            return result;
        }

        /// <summary>
        /// Unlike the other helpers this is not an extension method. An unlisted origin falls back
        /// to its enum name.
        /// </summary>
        public static string GetOriginString(EventRecordOrigin origin)
        {
            switch (origin)
            {
                case EventRecordOrigin.ManualByDriver:
                    return Application.Context.GetString(Resource.String.SingleDriverOrigin_Driver);
                case EventRecordOrigin.AutoByELD:
                    return Application.Context.GetString(Resource.String.SingleDriverOrigin_Engine);
                case EventRecordOrigin.ManualByOtherUser:
                    return Application.Context.GetString(Resource.String.SingleDriverOrigin_Vehicle);
                case EventRecordOrigin.AssumeFromUnidentified:
                    return Application.Context.GetString(Resource.String.SingleDriverOrigin_Unidentified);
                default:
                    return origin.ToString();
            }
        }

        /// <summary>
        /// True for on-duty, driving and exempt driving, and also for uncertified, in-motion, two
        /// diagnostic and two check codes. OffDuty, PersonalUseOn, YardMoveOn, all malfunctions,
        /// DIAG_POWER and DIAG_DATA_RECORD return false.
        /// </summary>
        public static bool IsActiveDutyStatus(this StatusCode status)
        {
            switch (status)
            {
                case Service.ELD.StatusCode.OnDuty:
                case Service.ELD.StatusCode.Driving:
                case Service.ELD.StatusCode.ExemptDriving:
                case Service.ELD.StatusCode.UNCERTIFIED_EVENTS_AVAILABLE:
                case Service.ELD.StatusCode.UNCERTIFIED_EDITS:
                case Service.ELD.StatusCode.IN_MOTION:
                case Service.ELD.StatusCode.DIAG_ENGINE_SYNC:
                case Service.ELD.StatusCode.DIAG_TIME_POS_COMPLIANCE:
                case Service.ELD.StatusCode.NOT_CHECKED:
                case Service.ELD.StatusCode.CHECKED_NOT_UPDATED:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Not an extension method. Unlike IsActiveDutyStatus it includes OffDuty, DRIVER_STATUS_1,
        /// intermediate logs and the today codes. It excludes uncertified, in-motion and diagnostic
        /// codes. PersonalUseOn and YardMoveOn return false here as well.
        /// </summary>
        public static bool IsDutyStatus(StatusCode status)
        {
            switch(status)
            {
                case Service.ELD.StatusCode.DRIVER_STATUS_1:
                case Service.ELD.StatusCode.OffDuty:
                case Service.ELD.StatusCode.OnDuty:
                case Service.ELD.StatusCode.Driving:
                case Service.ELD.StatusCode.IntermediateLogConventional:
                case Service.ELD.StatusCode.NOT_CHECKED:
                case Service.ELD.StatusCode.CHECKED_NOT_UPDATED:
                case Service.ELD.StatusCode.DRIVING_TODAY:
                case Service.ELD.StatusCode.NOT_DRIVING_TODAY:
                case Service.ELD.StatusCode.ExemptDriving:
                    return true;
                default:
                    return false;
            }
        }
    }
}
