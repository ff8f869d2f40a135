/*
 * Packet type codes for RPM messages. SendRpmMessage writes the code as the payload's first byte,
 * and ToRpmDataMessage reads it back as PackageType.
 */
namespace Cyritro.Service.RPM
{
    public class RpmDataOptions
    {
        public const byte RouteHeaderRequest = 1;
        public const byte RouteHeaderResponse = 2;
        public const byte RouteConfirmationRequest = 3;
        public const byte RouteConfirmationResponse = 4;
        public const byte RouteEventUpdates = 5;
        public const byte ConfigurationPush = 7;
        public const byte RouteAssignmentChange = 8;
        public const byte RouteStatusMulti = 9;
        public const byte RouteSearchResponse = 11;
    }
}
