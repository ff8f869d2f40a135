/*
 * Response holding the workflow owner's settings: how routes are assigned, which stop detection
 * option applies, and whether routes are accepted automatically.
 */
using ProtoBuf;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowOwnerSettingResponseSmdp : ResponseSmdp
    {
        [ProtoMember(1)]
        public RouteSettingAssignmentType AssignmentType { get; set; }

        [ProtoMember(2)]
        public StopDetectionOption DetectionOption { get; set; }

        [ProtoMember(3)]
        public bool AutomaticallyAccepted { get; set; }
    }
}
