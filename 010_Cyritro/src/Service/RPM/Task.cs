/*
 * Wraps one task of a stop and prepares its button texts and reason list from the configured task
 * type. The first status supplies the absent button and its reasons, and the second supplies the
 * riding button. The shared payload map gives each subject a single Payload, created by the first
 * task that names it. The chosen status and reason are held here, and SendStatus sends them with
 * the actual value as an outbound event.
 */
using System;
using System.Collections.Generic;
using Evteza;
using Cyritro.Language;

namespace Cyritro.Service.RPM
{
	public class Task
	{
		private readonly TaskSmdp taskSmdp;
		private readonly Dictionary<Int64, Payload> payloadMap;

		private readonly String buttonTextRiding;
		private readonly String buttonTextAbsent;
		private readonly String plannedValueLabel;
		private readonly String plannedValueText;
		private readonly Int32 buttonRidingStatusId;
		private readonly Int32 buttonAbsentStatusId;

		private readonly String[] reasonTitles;
		private readonly Int32[] reasonIds;

		private Int32? chosenStatusId;
		private Int32? chosenReasonId;

		public Task(TaskSmdp taskSmdp, Dictionary<Int64, Payload> passengerMap)
		{
			this.taskSmdp = taskSmdp;
			payloadMap = passengerMap;
			// Tasks with the same SubjectId, on any stop sharing this map, reuse one Payload.
			if (!payloadMap.ContainsKey(this.taskSmdp.SubjectId))
			{
				// Add the payload if we don't have it yet
				Payload payload = new Payload(this.taskSmdp);
				payloadMap.Add(this.taskSmdp.SubjectId, payload);
			}

			try
            {
                // With an unknown task type the constructor returns here, leaving the labels,
                // texts and both reason arrays null.
                if (!RpmService.This.RouteConfig.TaskTypes.TryGetValue((Int64)taskSmdp.TaskTypeId, out var taskTypeSmdp))
                {
                    Evteza.Diagnostics.Logger.Error(this, $"RPM TaskType {this.taskSmdp.TaskTypeId} is not available in configuration.");
                    return;
                }
                plannedValueLabel = $"{taskTypeSmdp.PlannedValueLabel}: ";
				plannedValueText = this.taskSmdp.PlannedValue;

				buttonTextRiding = String.Empty;
				buttonTextAbsent = String.Empty;

				// Empty arrays keep ReasonTitles non-null when the type has no statuses.
				reasonTitles = new String[0];
				reasonIds = new Int32[0];

                var taskStatuses = taskTypeSmdp.TaskStatuses;
                if (taskStatuses != null && taskStatuses.Length > 0)
                {
                    // Example: with statuses [A, B], A gives the absent text, its id and its
                    // reasons, and B gives the riding text and id. With only A, the riding text
                    // stays empty and its id stays 0.
                    TaskStatusSmdp taskStatus = taskStatuses[0];
                    buttonTextAbsent = taskStatus.Value;
                    buttonAbsentStatusId = taskStatus.StatusID;
                    if (taskStatus.TaskStatusReasons != null)
                    {
                        TaskStatusReasonSmdp[] taskStatusReasons = taskStatus.TaskStatusReasons;
                        reasonTitles = new String[taskStatusReasons.Length];
                        reasonIds = new Int32[taskStatusReasons.Length];
                        int index = 0;
                        foreach (TaskStatusReasonSmdp taskStatusReason in taskStatusReasons)
                        {
                            reasonTitles[index] = taskStatusReason.Value;
                            reasonIds[index++] = taskStatusReason.StatusReasonID;
                        }
                    }
                }


                if (taskStatuses != null && 1 < taskStatuses.Length)
                {
                    TaskStatusSmdp taskStatus = taskStatuses[1];
                    buttonTextRiding = taskStatus.Value;
                    buttonRidingStatusId = taskStatus.StatusID;
                }
            }
			catch (Exception) { }
		}

		/// <summary>
		/// Copies the chosen status, the chosen reason and the payload state from the older task
		/// with the same id.
		/// </summary>
		public void Update(Task originalTask)
		{
			chosenStatusId = originalTask.ChosenStatusId;
			chosenReasonId = originalTask.ChosenReasonId;
			Payload.Update(originalTask.Payload);
		}

		public void SendStatus(Int64 routeId, Int64 stopId)
		{
			// A null status or reason id is sent as null; other ids are widened to Int64.
			OutboundEvent.This.SendEvent(
				RpmEventTypeEnumSmdp.StatusSet,
				routeId,
				stopId,
				taskSmdp.TaskId,
				taskSmdp.SubjectId,
				chosenStatusId == null ? default(Int64?) : (Int64)(Int32)chosenStatusId,
				chosenReasonId == null ? default(Int64?) : (Int64)(Int32)chosenReasonId,
                ActualValueText);
		}

		public Int64 Id => taskSmdp.TaskId;

		public Payload Payload => payloadMap[taskSmdp.SubjectId];

		public String ButtonTextRiding => buttonTextRiding;

		public String ButtonTextAbsent => buttonTextAbsent;

		public String PlannedValueLabel => plannedValueLabel;

		public String PlannedValueText => plannedValueText;

		public String ActualValueText { get; set; }

		public Int32 ButtonRidingStatusId => buttonRidingStatusId;

		public Int32 ButtonAbsentStatusId => buttonAbsentStatusId;

		public Int32? ChosenStatusId => chosenStatusId;

		public void SetChosenStatusId(Int32 id)
		{
			chosenStatusId = id;
		}

		public Int32? ChosenReasonId => chosenReasonId;

		public void SetChosenReasonId(Int64 index)
		{
			// An out-of-range index is ignored and keeps the previous reason. A null reasonIds,
			// left by an unknown task type, throws here.
			if (index > -1 && index < reasonIds.Length)
			{
				chosenReasonId = reasonIds[index];
			}
		}

		public String[] ReasonTitles => reasonTitles;

		public Int64? GetReasonId(Int32 index)
		{
			// -1 means no reason; other out-of-range indexes throw IndexOutOfRangeException.
			if (-1 == index)
			{
				return default(Int64?);
			}
			return (Int64)reasonIds[index];
		}
	}
}
