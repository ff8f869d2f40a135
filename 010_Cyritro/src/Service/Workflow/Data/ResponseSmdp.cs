/*
 * Base of every workflow service response, serialized with protobuf-net. Each response subtype
 * travels as a nested message under its ProtoInclude tag. Every response carries its message type
 * together with a response code and an error code.
 */
using System.ComponentModel;
using ProtoBuf;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    [ProtoInclude(100, typeof(RouteSearchResponseSmdp))]
    [ProtoInclude(101, typeof(RouteStatusUpdateResponseSmdp))]
    [ProtoInclude(102, typeof(WorkflowOwnerSettingResponseSmdp))]
    [ProtoInclude(103, typeof(WorkflowInstanceResponseSmdp))]
    [ProtoInclude(104, typeof(WorkflowSettingResponseSmdp))]
    [ProtoInclude(105, typeof(WorkflowInstanceActivityResponseSmdp))]
    [ProtoInclude(106, typeof(WorkflowRouteAssignmentSmdp))]
    public abstract class ResponseSmdp
    {
        /// <summary>
        /// DefaultValue lets protobuf-net skip writing a member that still equals None, so a reader
        /// that receives nothing for it sees None.
        /// </summary>
        [ProtoMember(1)]
        [DefaultValue(MessageTypeSmdp.None)]
        public MessageTypeSmdp MessageType { get; set; }

        [ProtoMember(2)]
        [DefaultValue(ResponseCodeSmdp.None)]
        public ResponseCodeSmdp ResponseCode { get; set; }

        [ProtoMember(3)]
        [DefaultValue(ErrorCodeSmdp.None)]
        public ErrorCodeSmdp ErrorCode { get; set; }
    }
}
