/*
 * Builds outbound RPM messages, stamps each with the current UTC time and a GPS position, and
 * hands them to RpmExtension.SendRpmMessage through the shared instance This. SendEvent sends a
 * single RpmEventSmdp. Both SendMultiStatusMessage overloads collect TaskStatusSetSmdp entries
 * grouped by stop id into a dictionary. SendMulti flattens that dictionary into a
 * RouteStatusSetSmdp for the active route. PayloadStatus is a snapshot of one task's status, and
 * two maps of snapshots are compared to send only what changed.
 */
using System;
using System.Collections.Generic;
using Cyritro.Language;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.RPM.Common;

namespace Cyritro.Service.RPM
{
	public class OutboundEvent
	{
        private static readonly OutboundEvent singleton = new OutboundEvent();
		public static OutboundEvent This => singleton;

        /// <summary>
        /// Only the event type and routeId must be given. Every other id defaults to null, so
        /// callers can leave out what does not apply.
        /// </summary>
        public void SendEvent(RpmEventTypeEnumSmdp e,
			Int64?   routeId
            ,Int64? stopId     = null
			,Int64? taskId     = null
			,Int64? taskSubjectId = null
			,Int64? taskStatusId = null
			,Int64? taskStatusReasonId= null
			,String taskActualValue = null)
		{
			// The coordinates are passed by ref for GetGpsLocation to fill. The event carries
			// whatever values they hold afterwards, starting from 0.
			double latitude = 0;
			double longitude = 0;
			LocationHelper.GetGpsLocation(ref latitude, ref longitude);
			EventMessageSmdp eventMessage = new EventMessageSmdp()
			{
				DateTime = Clock.UtcNow,
				Latitude = latitude,
				Longitude = longitude
			};

			// MNavId is not set here and stays null in the sent event.
			RpmEventSmdp rpmEvent = new RpmEventSmdp()
			{
				EventMessageSmdp = eventMessage,
				RpmEventTypeEnum = e,
				RouteId          = routeId,
				StopId           = stopId,
				TaskId           = taskId,
				TaskSubjectId    = taskSubjectId,
				TaskStatusId     = taskStatusId,
				TaskStatusReasonId = taskStatusReasonId,
				TaskActualValue  = taskActualValue,
			};
			Logger.Debug(this, $"RPM B Msg Tx: RpmEvent: Enum: {rpmEvent.RpmEventTypeEnum.ToString()}");
			RpmExtension.SendRpmMessage<RpmEventSmdp>(5, rpmEvent);
		}

		/// <summary>
		/// Sends one entry per task of the given stop, all grouped under that stop's Id, and leaves
		/// TaskActualValue unset. An empty task list still sends one stop with an empty task array.
		/// </summary>
		public void SendMultiStatusMessage(Stop CurrentStop)
		{
			Int32 count = CurrentStop.TaskList.Count;
			TaskStatusSetSmdp[] taskStatuses = new TaskStatusSetSmdp[count];
			for (Int32 i = 0; i < CurrentStop.TaskList.Count; i++)
			{
				Task task = CurrentStop.TaskList[i];
				TaskStatusSetSmdp taskStatusSet = new TaskStatusSetSmdp();
				taskStatusSet.TaskId = task.Id;
				taskStatusSet.TaskStatusId = task.ChosenStatusId;
				taskStatusSet.TaskStatusReasonId = task.ChosenReasonId;
				taskStatusSet.TaskSubjectId = task.Payload.Id;
				taskStatuses[i] = taskStatusSet;
			}

            Int64 stopId = CurrentStop.Id;
			Dictionary<Int64,List<TaskStatusSetSmdp>> stopGroupOfTasks = new Dictionary<Int64, List<TaskStatusSetSmdp>>();
			stopGroupOfTasks.Add(stopId, new List<TaskStatusSetSmdp>());
            foreach (TaskStatusSetSmdp taskStatus in taskStatuses)
			{
				stopGroupOfTasks[stopId].Add(taskStatus);
			}
			SendMulti(stopGroupOfTasks);
		}

        /// <summary>
        /// Each final status is looked up in initial by PayloadId, so initial must hold every
        /// payload in final or the indexer throws KeyNotFoundException. Only statuses for which
        /// Changed is true are sent. For example, payload 7 at stop 1 changed and payload 8 at stop
        /// 2 unchanged gives one stop entry, for stop 1, with one task.
        /// </summary>
        public void SendMultiStatusMessage(Dictionary<Int64,PayloadStatus> initial, Dictionary<Int64,PayloadStatus> final)
        {
	        List<PayloadStatus> changed = new List<PayloadStatus>();
			foreach (PayloadStatus status in final.Values)
			{
				if (status.Changed(initial[status.PayloadId]))
				{
					changed.Add(status);
				}
			}

			// Nothing is sent when no status changed.
			if (0 >= changed.Count)
				return;

			Dictionary<Int64, List<TaskStatusSetSmdp>> stopGroupOfTasks = new Dictionary<Int64, List<TaskStatusSetSmdp>>();
			foreach (PayloadStatus status in changed)
			{
				Int64 stopId = status.StopId;
				if (!stopGroupOfTasks.ContainsKey(stopId))
				{
					stopGroupOfTasks.Add(stopId, new List<TaskStatusSetSmdp>());
				}
				TaskStatusSetSmdp taskStatusSet = new TaskStatusSetSmdp();
				taskStatusSet.TaskId = status.TaskId;
				taskStatusSet.TaskStatusId = status.TaskStatusId;
				taskStatusSet.TaskStatusReasonId = status.StatusReasonId;
				taskStatusSet.TaskSubjectId = status.PayloadId;
				taskStatusSet.TaskActualValue = status.TaskActualValue;
				stopGroupOfTasks[stopId].Add(taskStatusSet);
			}
			SendMulti( stopGroupOfTasks);
		}

		/// <summary>
		/// Turns the stop-to-tasks dictionary into an array with one StopStatusSetSmdp per key, and
		/// s advances as each slot is filled. Each list is copied into a new array of its own
		/// length. The route id is read from RpmService.This.ActiveRoute, so an active route must
		/// be set when this runs.
		/// </summary>
		private void SendMulti(Dictionary<Int64,List<TaskStatusSetSmdp>> stopGroupOfTasks)
		{
			StopStatusSetSmdp[] stopTaskStatuses = new StopStatusSetSmdp[stopGroupOfTasks.Count];
			Int32 s = 0;
			foreach (Int64 stop in stopGroupOfTasks.Keys)
			{
				List<TaskStatusSetSmdp> taskStatuses = stopGroupOfTasks[stop];
				StopStatusSetSmdp stopOfTaskStatuses = new StopStatusSetSmdp();
				stopOfTaskStatuses.StopId = stop;
				stopOfTaskStatuses.TaskStatuses = new TaskStatusSetSmdp[taskStatuses.Count];
				taskStatuses.CopyTo(stopOfTaskStatuses.TaskStatuses);
				stopTaskStatuses[s++] = stopOfTaskStatuses;
			}

			double latitude = 0;
			double longitude = 0;
			LocationHelper.GetGpsLocation( ref latitude, ref longitude);
			EventMessageSmdp eventMessage = new EventMessageSmdp();
			eventMessage.DateTime = Clock.UtcNow;
			eventMessage.Latitude = latitude;
			eventMessage.Longitude = longitude;

			RouteStatusSetSmdp routeStatusSet = new RouteStatusSetSmdp();
			routeStatusSet.RpmEventTypeEnum = RpmEventTypeEnumSmdp.StatusSet;
			routeStatusSet.RouteId = RpmService.This.ActiveRoute.Id;
			routeStatusSet.StopStatuses = stopTaskStatuses;
			routeStatusSet.EventMessageSmdp = eventMessage;

			Logger.Debug( this, String.Format("RPM B Msg Tx: RouteStatusSet: Enum: {0}", routeStatusSet.RpmEventTypeEnum.ToString()));
			RpmExtension.SendRpmMessage<RouteStatusSetSmdp>(9, routeStatusSet);
		}
	}

    /// <summary>
    /// An immutable snapshot of one task's status for one payload, set only through the
    /// constructor.
    /// </summary>
    public class PayloadStatus
    {
	    private Int64 stopId;
	    private Int64 taskId;
	    private Int64 payloadId;
		private Int32? taskStatusId;
		private Int32? statusReasonId;
		private String taskActualValue;

		public PayloadStatus(Int64 stopId, Int64 taskId, Int64 payloadId, Int32? taskStatusId, Int32? statusReasonId, String taskActualValue)
        {
			this.stopId = stopId;
			this.taskId = taskId;
			this.payloadId = payloadId;
			this.taskStatusId = taskStatusId;
            this.statusReasonId = statusReasonId;
            this.taskActualValue = taskActualValue;
        }

		/// <summary>
		/// Returns false only when both status ids are null or equal, both reason ids are null or
		/// equal, and the actual values are equal strings. For example, (3, null, "a") against (3,
		/// null, "a") is unchanged, while (3, 2, "a") against (3, null, "a") is changed because the
		/// reason ids differ in nullness. The int casts below cannot fail, because the nullness of
		/// the two reason ids has already been matched.
		/// </summary>
		public bool Changed(PayloadStatus compare)
		{
			if ((taskStatusId == null) == (compare.TaskStatusId == null))
			{
				if ((taskStatusId == null || taskStatusId == compare.TaskStatusId) && 
					((statusReasonId == null) == (compare.StatusReasonId == null)))
				{
					if ((statusReasonId == null || (Int32)statusReasonId == (Int32)compare.StatusReasonId) &&
				    taskActualValue == compare.taskActualValue)
					{
						return false;
					}
				}

			}
			return true;
        }

		public Int64 StopId => stopId;

		public Int64 TaskId => taskId;

		public Int64 PayloadId => payloadId;

		public Int32? TaskStatusId => taskStatusId;

		public Int32? StatusReasonId => statusReasonId;

		public String TaskActualValue => taskActualValue;
	}
}
