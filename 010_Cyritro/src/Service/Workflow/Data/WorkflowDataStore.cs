/*
 * Protobuf container that writes the workflow array as field 1 when WorkflowMap saves it.
 */
namespace Cyritro.Service.Workflow.Data
{
    using Cyritro.Service.RPM;
    using ProtoBuf;
    using Newtonsoft.Json;
    using Cyritro.Workflow;
    using Evteza;
    using Evteza.Diagnostics;

    [ProtoContract]
    public class WorkflowDataStore
    {

        [ProtoMember(1)]
        public Workflow[] WorkflowArray;

    }

}
