/*
 * Wraps a workflow task as a manual-type task, with no added behavior.
 */
using Cyritro.Service.Workflow.Data;

namespace Cyritro.Workflow
{
	public class ManualTask : BaseTask
	{
		public ManualTask (WorkflowTask workflowTask) : base (workflowTask, WfTaskType.Manual)
		{

		}
	}
}
