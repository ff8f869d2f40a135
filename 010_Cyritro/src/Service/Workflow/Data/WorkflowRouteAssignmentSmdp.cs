/*
 * Sends a set of route headers as a ResponseSmdp, using the same header shape as the route search
 * response.
 */
using ProtoBuf;


namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowRouteAssignmentSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public RouteHeaderSmdp[] Routes { get; set; }
    }
}
