/*
 * Protobuf contracts for route status traffic. RpmSetRouteStatusSmdp comes in and tells the device
 * a status for a list of route ids, with optional text shown to the user. RouteStatusSetSmdp goes
 * out and nests stops and then tasks with their chosen status, reason and actual value.
 * OutboundEvent fills it from grouped task statuses. Field numbers are wire tags and must stay as
 * they are.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class RpmSetRouteStatusSmdp
    {
        [ProtoMember(1)]
        public RpmRouteStatusEnumSmdp rpmRouteStatusEnumSmdp;

        [ProtoMember(2)]
        public long[] RouteIds;

        [ProtoMember(3)]
        public string strMessage;
    }

    [ProtoContract]
    public class RouteStatusSetSmdp
    {
        [ProtoMember(1)]
        public RpmEventTypeEnumSmdp RpmEventTypeEnum;

        [ProtoMember(2)]
        public long RouteId;

        [ProtoMember(3)]
        public StopStatusSetSmdp[] StopStatuses;

        [ProtoMember(4)]
        public EventMessageSmdp EventMessageSmdp;
    }

    [ProtoContract]
    public class StopStatusSetSmdp
    {
        [ProtoMember(1)]
        public long StopId;

        [ProtoMember(2)]
        public TaskStatusSetSmdp[] TaskStatuses;
    }

    [ProtoContract]
    public class TaskStatusSetSmdp
    {
        [ProtoMember(1)]
        public long? TaskId;

        [ProtoMember(2)]
        public int? TaskStatusId;

        [ProtoMember(3)]
        public int? TaskStatusReasonId;

        [ProtoMember(4)]
        public long? TaskSubjectId;

        [ProtoMember(5)]
        public string TaskActualValue;
    }
}
