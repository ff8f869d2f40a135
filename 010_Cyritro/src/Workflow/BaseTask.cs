/*
 * Wraps workflow task definitions in BaseTask objects tagged with a WfTaskType, and builds
 * filtered lists of them. BaseTask keeps the definition and its first action. TaskTask adds
 * instance data and a lock flag that depends on the persisted activity. TasksHolder filters a
 * definition list by object type and task type, then calls the abstract AddTask for each match.
 * Subclasses choose which BaseTask to create. Because AddTask runs inside the base constructor,
 * subclass fields are not yet initialized when it is called.
 */
using System;
using Cyritro.Service.Workflow.Data;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Workflow
{
	public abstract class BaseTask
	{
		Cyritro.Service.Workflow.Data.WorkflowTask workflowTask;
		Cyritro.Service.Workflow.Data.WorkflowAction workflowAction;

        public BaseTask(Cyritro.Service.Workflow.Data.WorkflowTask workflowTask, WfTaskType type)
		{
			this.workflowTask = workflowTask;
            // Keeps only the first action. It is null when the task is null, has no action list,
            // or the list is empty.
            this.workflowAction = workflowTask == null || workflowTask.WorkflowActions == null || 0 >= workflowTask.WorkflowActions.Count ? null : workflowTask.WorkflowActions[0];
			Type = type;
		}

		/// <summary>
		/// Id, Name and GetWorkflowTaskObjectType dereference the definition, so they need a
		/// non-null task.
		/// </summary>
		public Guid Id { get { return workflowTask.TaskID; } }
        public string Name { get { return workflowTask.TaskName; } }
        public WorkflowObjectType GetWorkflowTaskObjectType() { return this.workflowTask.ObjectType; }

        public WfTaskType Type { get; private set; }
		public Cyritro.Service.Workflow.Data.WorkflowAction WorkflowAction { get { return workflowAction; } }		
	}

	public class StopTask : BaseTask
	{
		public StopTask(Cyritro.Service.Workflow.Data.WorkflowTask workflowTask)
			: base(workflowTask, WfTaskType.Stop)
		{
		}
	}

	public class TaskTask : BaseTask
	{
        WorkflowInstanceActivity persistedDetails;

		/// <summary>
		/// When no definition matches the instance's TaskID, Find yields null and that null is
		/// passed to the base constructor, leaving WorkflowAction null.
		/// </summary>
		public TaskTask(WorkflowRoute activeRoute, TaskInstanceSmdp taskInstance) : this(activeRoute.AllWorkflowTaskDefinitions.Find(x => x.TaskID == taskInstance.TaskID))
		{
			Validated = true;
			TaskInstanceID = taskInstance.TaskInstanceID;
            // Assigned through the property setter so that Locked is recomputed from the saved
            // activity.
            PersistedDetails = activeRoute.TaskPersistEx.GetTaskDetail(TaskInstanceID);
		}

		public TaskTask(Cyritro.Service.Workflow.Data.WorkflowTask workflowTask) : base(workflowTask, WfTaskType.Task)
		{
		}

        public bool Validated { get; set; }
		public Guid TaskInstanceID { get; set; }
		public WorkflowInstanceActivity PersistedDetails 
        { 
            get { return this.persistedDetails; } 
            set 
            {
                this.persistedDetails = value;
                // A null activity always clears the lock.
                if (value == null)
                {
                    Locked = false;
                    return;
                }

                EventStatus searchEventStatus = value.EventStatus;

                // Locks only if the button for the saved event's status is lockable. Without a
                // WorkflowAction the task stays unlocked.
                ActionField f = WorkflowAction == null ? null : WorkflowAction.ActionFields.Find(x => x.ActionFieldType == ActionFieldType.Button && x.EventStatus == searchEventStatus);
                Locked = f != null && f.IsLockable;
            }
        }

        public bool Locked { get; protected set; }
        /// <summary>
        /// Overrides the computed lock directly. PersistedDetails is left unchanged, and the next
        /// assignment to it recomputes Locked.
        /// </summary>
        public void UpdateLock(bool locked)
        {
            Locked = locked;
        }
	}

	public abstract class TasksHolder
	{
		protected abstract void AddTask(Cyritro.Service.Workflow.Data.WorkflowTask wt);

		public TasksHolder(List<Cyritro.Service.Workflow.Data.WorkflowTask> workflowTasks, WfTaskType type)
		{
			// A null list, or a type without a case below, returns before Tasks is created.
			// GetTask then returns null for every index.
			if (workflowTasks == null) return;

			WorkflowObjectType objectType = WorkflowObjectType.None;
			switch (type)
			{
				case WfTaskType.Manual:
				case WfTaskType.Task:
					objectType = WorkflowObjectType.Task;
					break;
				case WfTaskType.Stop:
					objectType = WorkflowObjectType.Stop;
					break;
				default:
					return;
			}

            // Stop has no task-type filter, so taskTypes stays null and every Stop-object
            // definition is added.
            TaskType[] taskTypes = null;
			switch (type)
			{
                case WfTaskType.Manual:
                    taskTypes = new TaskType[] { TaskType.Manual };
					break;
				case WfTaskType.Task:
                    taskTypes = new TaskType[] { TaskType.Automatic, TaskType.AutomaticReadOnly };
					break;
			}

			Tasks = new List<BaseTask>();

			var ofc = workflowTasks.Where(t  => t.ObjectType.Equals(objectType)).ToList ();

            if (taskTypes == null)
            {
                ofc.ForEach(t => this.AddTask(t));
                return;
            }

            // Adds one task type at a time. For input [ReadOnly a, Automatic b, ReadOnly c], Task
            // mode yields b, a, c: all Automatic first, then AutomaticReadOnly, each keeping input
            // order.
            foreach (var taskType in taskTypes)
            {
                ofc.Where(t => t.TaskType.Equals(taskType)).ToList().ForEach(t => this.AddTask(t));
            }
		}
        public List<BaseTask> Tasks { get; private set; }

		/// <summary>
		/// Returns null for a negative or out-of-range index instead of throwing.
		/// </summary>
		public BaseTask GetTask(int taskIndex)
		{
			if (Tasks == null || taskIndex < 0 || taskIndex >= Tasks.Count) return null;
			return Tasks[taskIndex];
		}
	}

	public class ManualTasksHolder : TasksHolder
	{
		public ManualTasksHolder(List<Cyritro.Service.Workflow.Data.WorkflowTask> workflowTasks) : base(workflowTasks, WfTaskType.Manual)
		{
		}

		/// <summary>
		/// Called from the base constructor, once for each definition that passes the filters.
		/// </summary>
		protected override void AddTask(Cyritro.Service.Workflow.Data.WorkflowTask wt)
		{
			Tasks.Add(new ManualTask(wt));
		}
	}

	public class StopTasksHolder : TasksHolder
	{
		public StopTasksHolder(List<Cyritro.Service.Workflow.Data.WorkflowTask> workflowTasks) : base(workflowTasks, WfTaskType.Stop)
		{
		}

		protected override void AddTask(Cyritro.Service.Workflow.Data.WorkflowTask wt)
		{
			Tasks.Add(new StopTask(wt));
		}
	}
}
