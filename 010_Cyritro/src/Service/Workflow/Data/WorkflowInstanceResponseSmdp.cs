/*
 * Response carrying one full route instance tree, with its stops, tasks and attributes.
 */
using ProtoBuf;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowInstanceResponseSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public RouteInstanceSmdp RouteInstance { get; set; }
    }
}
