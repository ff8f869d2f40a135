/*
 * Keeps a list of workflow activity records for the active route and mirrors it to a binary file
 * in the config directory. Static WorkflowRoute events drive its lifecycle: route start loads the
 * file, or an empty list if it is missing or unreadable, and finish or abandon clears the list and
 * deletes the file. GetTaskDetail, Add and AllTaskStatusesSet work on activeRoute and
 * TaskTaskData, so they need a route to have started first.
 */
using System;
using Cyritro.Service.Workflow.Data;
using System.Collections.Generic;

namespace Cyritro.Workflow
{
	public class TaskPersist
	{
		const string Filename = "WfTTD.bin";
		protected List<WorkflowInstanceActivity> TaskTaskData { get; set; }
		string filename;

		public TaskPersist()
		{
			filename = RuntimeEnvironment.This.GetConfigFilePath(Filename);
			// Each instance handles the static route events for every route.
			WorkflowRoute.RouteStarted += OnRouteStarted;
			WorkflowRoute.RouteFinished += OnRouteFinished;
			WorkflowRoute.RouteAbandoned += OnRouteAbandoned;
		}

        protected WorkflowRoute activeRoute;
		
#region Events
        void OnRouteStarted(object sender, EventArgs e)
        {
            Load(sender as WorkflowRoute);
        }

        void OnRouteFinished(object sender, EventArgs e)
        {
            Delete();
        }

        void OnRouteAbandoned(object sender, EventArgs e)
        {
            Delete();
        }
#endregion

        /// <summary>
        /// Looks only at the displayed stop, so a record for the same task instance at another stop
        /// is not returned. Returns null when nothing matches.
        /// </summary>
        public WorkflowInstanceActivity GetTaskDetail(Guid taskInstanceId)
		{
            Guid stopInstanceId = activeRoute.GetDisplayedStop().StopInstanceId;
            return TaskTaskData.Find(x => x.StopInstanceID == stopInstanceId && x.TaskInstanceID == taskInstanceId);
		}

		/// <summary>
		/// Keeps at most one record per stop and task instance. A draft followed by a completion
		/// for the same pair leaves only the completion, and the file is saved once after the loop.
		/// </summary>
		public void Add(List<WorkflowInstanceActivity> taskDetails)
		{
			foreach (var taskDetail in taskDetails)
			{
				TaskTaskData.RemoveAll(x => x.StopInstanceID == taskDetail.StopInstanceID && x.TaskInstanceID == taskDetail.TaskInstanceID);
				TaskTaskData.Add(taskDetail);
			}
			Save();
		}

		protected void Save()
		{
			Cyritro.Service.RPM.BinarySerializer.SaveToFile<List<WorkflowInstanceActivity>>(filename, TaskTaskData);
		}

        protected virtual void Load(WorkflowRoute activeRoute)
        {
			this.activeRoute = activeRoute;
            var fileExists = System.IO.File.Exists(filename);
			// A missing or unreadable file yields an empty list, discarding whatever the file
			// held.
			try {
				TaskTaskData = fileExists ? Cyritro.Service.RPM.BinarySerializer.ReadFromFile<List<WorkflowInstanceActivity>>(filename) : new List<WorkflowInstanceActivity>();
			} catch(Exception) {
				TaskTaskData = new List<WorkflowInstanceActivity>();
			}
        }

        private void Delete()
        {
			activeRoute = null;
			// activeRoute is cleared first. Failures while clearing or deleting are swallowed, so
			// finishing a route does not throw.
			try {
	            if (TaskTaskData != null)
	            {
	                TaskTaskData.Clear();
	                TaskTaskData = null;
	            }
            	System.IO.File.Delete(filename);
			}
			catch (Exception) {
				// ignored	
			}
        }

        /// <summary>
        /// Compares counts only. With 3 route tasks and 3 complete or incomplete records, it
        /// returns true. Draft records and route or stop events are not counted.
        /// </summary>
        public bool AllTaskStatusesSet()
        {
            var routeStatusCount = activeRoute.TotalRouteTasksCount;
            var taskDetailStatusCount = TaskTaskData.FindAll(x => (x.EventStatus == EventStatus.TaskCompleteManual || x.EventStatus == EventStatus.TaskCompleteAuto || x.EventStatus == EventStatus.TaskIncompleteManual || x.EventStatus == EventStatus.TaskIncompleteAuto)).Count;

            return routeStatusCount == taskDetailStatusCount;
        }
    }

    /// <summary>
    /// Protobuf contract holding route headers as field 1.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class RouteHeaderArray
    {
        [ProtoBuf.ProtoMember(1)]
        public RouteHeaderSmdp[] RouteHeaders;
    }
}
