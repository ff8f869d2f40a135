/*
 * Protobuf contract for one route as received: its id, display name, ordered stops and two flags
 * that Route exposes unchanged.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class RouteSmdp
    {
        [ProtoMember(1)]
        public long RouteId;

        [ProtoMember(2)]
        public string DisplayName;

        [ProtoMember(3)]
        public StopSmdp[] Stops;

        [ProtoMember(4)]
        public bool IsEndOfTripSummaryRequired;

        [ProtoMember(5)]
        public bool CanSkipSafetyDeviceConfirmation;
    }
}
