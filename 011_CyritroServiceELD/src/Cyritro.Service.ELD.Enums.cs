/*
 * Converts SMDP values into the forms the rest of the service uses: a one-character exemption
 * string becomes an ELDDriverExemptionType, any StatusCode collapses to one of the four core duty
 * statuses, and a StatusCode becomes a display label. Each method is a stateless static switch, so
 * the methods can be called in any order. Unrecognized input never throws; it falls to a default
 * of None, OffDuty or "UNKNOWN".
 */
using Cyritro.Service.ELD;
using System;

namespace Cyritro.Service.ELD
{
    #region ELDDriverExemptionType extensions

    /// <summary>
    /// Convert <see cref="string"/> value to corresponding <see cref="ELDDriverExemptionType"/> type.
    /// </summary>
    public static class ELDEnums
    {
        /// <summary>
        /// Converts a string value to the corresponding <see cref="ELDDriverExemptionType"/> enum value.
        /// </summary>
        public static ELDDriverExemptionType ToExemptionType(string smdpValue)
        {
            ELDDriverExemptionType result = ELDDriverExemptionType.None;
            // Matching is exact and case-sensitive. A null, empty, lowercase or longer string
            // falls to default and yields None, so "e" gives None, not Exempt.
            switch (smdpValue)
            {
                case "E":
                    result = ELDDriverExemptionType.Exempt;
                    break;
                case "N":
                    result = ELDDriverExemptionType.Non_CDL;
                    break;
                case "A":
                    result = ELDDriverExemptionType.Asphalt;
                    break;
                // "0" shares the default branch, so an explicit zero and any unmatched string give
                // the same result.
                case "0":
                default:
                    result = ELDDriverExemptionType.None;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Consolidate all driving types Driving, UnauthorizedDriving
        /// as Driving. Consolidate all on duty types Yard Move and On Duty into 
        /// On Duty, treating all others as off duty
        /// </summary>
        public static StatusCode ToFourConsolidatedStatusCode(StatusCode code)
        {
            // Unlike GetSimplifiedDutyStatus, this switch does not list EmergencyOn,
            // AdverseConditions, ExemptDriving or the intermediate-log codes. Those codes reach
            // default and come back as OffDuty.
            switch (code)
            {
                case StatusCode.Driving:
                case StatusCode.UnauthorizedDriving:
                    return StatusCode.Driving;
                case StatusCode.OnDuty:
                case StatusCode.UnauthorizedOnDuty:
                // Both yard move codes count as On Duty here, including YardMoveOff.
                case StatusCode.YardMoveOff:
                case StatusCode.YardMoveOn:
                    return StatusCode.OnDuty;
                case StatusCode.SleeperBerth:
                    return StatusCode.SleeperBerth;
                // Every code not matched above is reported as OffDuty, including LogIn, Note and
                // the 1100-range screen statuses.
                case StatusCode.OffDuty:
                case StatusCode.OilFieldOffDuty:
                default:
                    return StatusCode.OffDuty;
            }
        }

        /// <summary>
        /// Get the status code string to display
        /// </summary>
        /// <returns>Friendly string version of <see cref="StatusCode"/></returns>
        public static string ToFriendlyString(StatusCode code)
        {
            // Only the listed codes have labels. Note, _30MinBreak, Location, ExemptDriving,
            // EnginePowerStatus, MalfunctionDiagnostic and every 1100-range status return
            // "UNKNOWN".
            switch (code)
            {
                case StatusCode.OffDuty:
                    return "Off Duty";
                case StatusCode.OnDuty:
                    return "On Duty";
                case StatusCode.Driving:
                    return "Driving";
                case StatusCode.SleeperBerth:
                    return "Sleeper Berth";
                case StatusCode.LogIn:
                    return "Log In";
                case StatusCode.LogOut:
                    return "Log Out";
                case StatusCode.Signature:
                    return "Signature";
                case StatusCode.Summary:
                    return "Summary";
                case StatusCode.AdverseConditions:
                    return "Adverse Conditions";
                case StatusCode.Edit:
                    return "Edit";
                case StatusCode.Cancel:
                    return "Cancel";
                case StatusCode.OilFieldOffDuty:
                    return "Oil Field Off Duty";
                case StatusCode.UnauthorizedOnDuty:
                    return "Unauthorized On Duty";
                case StatusCode.UnauthorizedDriving:
                    return "Unauthorized Driving";
                case StatusCode.EmergencyOff:
                    return "Emergency Off";
                case StatusCode.EmergencyOn:
                    return "Emergency On";
                case StatusCode.YardMoveOff:
                    return "Yard Move Off";
                // The On codes for yard move and personal conveyance show the plain activity name,
                // while their Off counterparts add "Off".
                case StatusCode.YardMoveOn:
                    return "Yard Move";
                case StatusCode.PersonalUseOff:
                    return "Personal Conveyance Off";
                case StatusCode.PersonalUseOn:
                    return "Personal Conveyance";
                case StatusCode.IntermediateLogConventional:
                    return "Intermediate Log Conventional";
                case StatusCode.IntermediateLogReduced:
                    return "Intermediate Log Reduced";
                case StatusCode.AcceptDecline:
                    return "Accept / Decline Unauthorized";
                default:
                    return "UNKNOWN";
            }
        }
    }

    #endregion ELDDriverExemptionType extensions
}
