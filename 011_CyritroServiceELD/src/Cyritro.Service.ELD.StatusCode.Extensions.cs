namespace Cyritro.Service.ELD
{
    /// <summary>
    ///  <see cref="StatusCode"/> extensions
    /// </summary>
    public static class StatusCodeExtension
    {
        /// <summary>
        /// Collapse un-authorized status, yard move status, and emergency on status to actual status
        /// </summary>
        /// <param name="statusCode">The <see cref="StatusCode"/> to simplify.</param>
        /// <returns>The simplified version of a <see cref="StatusCode"/> value, with these 
        /// status codes returned as shown: <see cref="StatusCode.OnDuty"/>, <see cref="StatusCode.Driving"/>, 
        /// <see cref="StatusCode.SleeperBerth"/>, <see cref="StatusCode.OffDuty"/> </returns>
        public static StatusCode GetSimplifiedDutyStatus(this StatusCode statusCode)
        {
            // Always returns one of the four core codes. Anything unlisted, including LogIn, Note,
            // EmergencyOff and PersonalUseOn, becomes OffDuty.
            switch (statusCode)
            {
                case StatusCode.OnDuty:
                case StatusCode.UnauthorizedOnDuty:
                case StatusCode.EmergencyOn:
                case StatusCode.YardMoveOff:
                case StatusCode.YardMoveOn:
                // ExemptDriving counts as on duty, not driving, even though IsDrivableStatus
                // treats it as drivable.
                case StatusCode.ExemptDriving:
                    return StatusCode.OnDuty;
                case StatusCode.Driving:
                // AdverseConditions and the intermediate log codes count as driving time.
                case StatusCode.AdverseConditions:
                case StatusCode.UnauthorizedDriving:
                case StatusCode.IntermediateLogConventional:
                case StatusCode.IntermediateLogReduced:
                    return StatusCode.Driving;
                case StatusCode.SleeperBerth:
                    return StatusCode.SleeperBerth;
                case StatusCode.OffDuty:
                case StatusCode.OilFieldOffDuty:
                default:
                    return StatusCode.OffDuty;
            }
        }

        /// <summary>
        /// Determine if a <see cref="StatusCode"/> is a duty status type
        /// Time in any of these state types accumulates time towards the 
        /// Qualified Duty Shift (QDS) entitlement
        /// </summary>
        public static bool IsDutyStatus(this StatusCode statusCode)
        {
            // Event-type codes such as LogIn, Note and Edit return false, as do EmergencyOn,
            // YardMoveOff, PersonalUseOff and AdverseConditions.
            switch (statusCode)
            {
                case StatusCode.OffDuty:
                case StatusCode.OnDuty:
                case StatusCode.Driving:
                case StatusCode.SleeperBerth:
                case StatusCode.OilFieldOffDuty:
                case StatusCode.UnauthorizedOnDuty:
                case StatusCode.UnauthorizedDriving:
                case StatusCode.IntermediateLogConventional:
                case StatusCode.IntermediateLogReduced:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                case StatusCode.ExemptDriving:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determine if status type is a non-driving state type 
        /// All remaining state types qualify as an RD of 35 hours off
        /// </summary>
        public static bool IsNonDrivingStatus(this StatusCode statusCode)
        {
            // This is not the complement of IsDrivableStatus, because event-type codes return
            // false from both. _30MinBreak is recognised here and in no other method of this
            // class.
            switch (statusCode)
            {
                case StatusCode._30MinBreak:
                case StatusCode.OffDuty:
                case StatusCode.OnDuty:
                case StatusCode.SleeperBerth:
                case StatusCode.OilFieldOffDuty:
                case StatusCode.UnauthorizedOnDuty:
                case StatusCode.YardMoveOff:
                case StatusCode.PersonalUseOff:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determine if a status type is a Drive type status (15 hour Drive Time ends when driving)
        /// </summary>
        public static bool IsDrivableStatus(this StatusCode statusCode)
        {
            // YardMoveOn and PersonalUseOn count as drivable, although GetSimplifiedDutyStatus
            // maps them to OnDuty and OffDuty.
            switch (statusCode)
            {
                case StatusCode.Driving:
                case StatusCode.UnauthorizedDriving:
                case StatusCode.IntermediateLogConventional:
                case StatusCode.IntermediateLogReduced:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                case StatusCode.ExemptDriving:
                    return true;
                default:
                    return false;
            }
        }
    }
}
