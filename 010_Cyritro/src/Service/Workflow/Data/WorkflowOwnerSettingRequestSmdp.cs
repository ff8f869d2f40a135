/*
 * Request for the owner's workflow settings; it carries only the WorkflowOwnerSetting message
 * type.
 */
using ProtoBuf;

namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowOwnerSettingRequestSmdp : RequestSmdp
    {
        public WorkflowOwnerSettingRequestSmdp()
            : base(MessageTypeSmdp.WorkflowOwnerSetting)
        {
        }
    }
}
