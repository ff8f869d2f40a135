/*
 * Protobuf contract for one selectable task status, with flags for the default choice and for
 * required confirmation. Each status also carries the reasons that can be chosen with it.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class TaskStatusSmdp
    {
        [ProtoMember(1)]
        public int StatusID;

        [ProtoMember(2)]
        public string Value;

        [ProtoMember(3)]
        public bool IsDefault;

        [ProtoMember(4)]
        public bool IsConfirmationRequired;

        [ProtoMember(5)]
        public TaskStatusReasonSmdp[] TaskStatusReasons;
    }
}
