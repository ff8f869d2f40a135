/*
 * Protobuf contract for one task at a stop. Payload takes its SubjectId, SubjectDescription,
 * TaskAttributes and PlannedValue. TaskStatuses lists the statuses that can be chosen, each with
 * its own reasons.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class TaskSmdp
    {
        [ProtoMember(1)]
        public long TaskId;

        [ProtoMember(2)]
        public int TaskTypeId;

        [ProtoMember(3)]
        public long SubjectId;

        [ProtoMember(4)]
        public string SubjectDescription;

        [ProtoMember(5)]
        public string SubjectLabel;

        [ProtoMember(6)]
        public string TimeLabel;

        [ProtoMember(7)]
        public long TaskAttributeLabelId;

        [ProtoMember(8)]
        public string TaskAttributes;

        [ProtoMember(9)]
        public TaskStatusSmdp[] TaskStatuses;

        [ProtoMember(10)]
        public string PlannedValue;
    }
}
