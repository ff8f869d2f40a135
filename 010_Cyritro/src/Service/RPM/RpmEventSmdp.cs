/*
 * Protobuf contracts for one outbound route event. EventMessageSmdp carries the UTC time and GPS
 * position and is also embedded in RouteStatusSetSmdp. All ids are nullable, so an event sends
 * only those that apply. Status and reason ids are long here but int in TaskStatusSetSmdp.
 */
using ProtoBuf;
using System;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class EventMessageSmdp
    {
        [ProtoMember(1)]
        public DateTime DateTime;

        [ProtoMember(2)]
        public double Latitude;

        [ProtoMember(3)]
        public double Longitude;
    }

    [ProtoContract]
    public class RpmEventSmdp
    {
        [ProtoMember(1)]
        public EventMessageSmdp EventMessageSmdp;

        [ProtoMember(2)]
        public RpmEventTypeEnumSmdp RpmEventTypeEnum;

        [ProtoMember(3)]
        public long? RouteId;

        [ProtoMember(4)]
        public long? StopId;

        [ProtoMember(5)]
        public long? TaskId;

        [ProtoMember(6)]
        public long? TaskSubjectId;

        [ProtoMember(7)]
        public long? TaskStatusId;

        [ProtoMember(8)]
        public long? TaskStatusReasonId;

        [ProtoMember(9)]
        public long? MNavId;

        [ProtoMember(10)]
        public string TaskActualValue;
    }
}
