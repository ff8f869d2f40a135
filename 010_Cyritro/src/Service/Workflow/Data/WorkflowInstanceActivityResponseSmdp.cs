/*
 * Response to an activity report; it adds no fields to ResponseSmdp.
 */
using ProtoBuf;
namespace Cyritro.Service.Workflow.Data
{
    [ProtoContract]
    public class WorkflowInstanceActivityResponseSmdp : ResponseSmdp
    {
    }
}
