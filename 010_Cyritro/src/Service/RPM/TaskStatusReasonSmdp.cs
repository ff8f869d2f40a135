/*
 * Protobuf contract for one selectable reason under a task status, with a flag for the default
 * choice.
 */
using ProtoBuf;

namespace Cyritro.Service.RPM
{
    [ProtoContract]
    public class TaskStatusReasonSmdp
    {
        [ProtoMember(1)]
        public int StatusReasonID;

        [ProtoMember(2)]
        public string Value;

        [ProtoMember(3)]
        public bool IsDefault;
    }
}
