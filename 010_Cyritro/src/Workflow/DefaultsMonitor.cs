/*
 * Extends TaskPersist so that action fields can default to the times of recorded route and stop
 * events. GetTaskDetail reads a "WorkflowDynamicState:<number>" token from a date-time field's
 * default value and gathers the matching events. Those are route start or end events, or arrival
 * or departure events at the displayed stop. It returns the earliest or latest of them, carrying a
 * single detail with that time. Add keeps route and stop events next to task records. Load marks
 * stops visited from recorded arrivals. Like the base class, it needs a started route so that
 * activeRoute and TaskTaskData are set.
 */
using System;
using Cyritro.Service.Workflow.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace Cyritro.Workflow
{
    public class DefaultsMonitor : TaskPersist
    {
        /// <summary>
        /// PatternEnum finds the token and PatternNumber then extracts its digits. For example, a
        /// default value of "x WorkflowDynamicState:2" gives the match "WorkflowDynamicState:2",
        /// then "2", which is parsed as enum value 2.
        /// </summary>
        private const string PatternEnum = "(WorkflowDynamicState:\\d+)";
        private const string PatternNumber = "\\d+";

        public WorkflowInstanceActivity GetTaskDetail(Cyritro.Service.Workflow.Data.ActionField f)
        {
            WorkflowInstanceActivity ev = null;

            DateTimeDataType dt = f.Properties as DateTimeDataType;
            // Fields whose properties are not DateTimeDataType, or whose default value has no
            // token, return null.
            if (dt != null && Regex.IsMatch(dt.DefaultValue, PatternEnum))
            {
                Match enumMatch = Regex.Match(dt.DefaultValue, PatternEnum);
                Match enumVal = Regex.Match(enumMatch.Value, PatternNumber);

                // Enum.Parse accepts numeric strings even when they name no member, so IsDefined
                // filters out undefined values.
                WorkflowDynamicState state = (WorkflowDynamicState)Enum.Parse(typeof(WorkflowDynamicState), enumVal.Value);
                if (Enum.IsDefined(typeof(WorkflowDynamicState), state))
                {
                    // Arrival and departure events are matched only for the stop currently
                    // displayed. Route events ignore the stop.
                    Guid stopInstanceId = activeRoute.GetDisplayedStop().StopInstanceId;
                    List<WorkflowInstanceActivity> evs = null;
                    switch (state)
                    {
                        case WorkflowDynamicState.RouteStartDatetime:
                            evs = (TaskTaskData.FindAll(x => x.EventStatus == EventStatus.RouteStarted));
                            break;
                        case WorkflowDynamicState.RouteEndDatetime:
                            evs = (TaskTaskData.FindAll(x => x.EventStatus == EventStatus.RouteComplete));
                            break;
                        case WorkflowDynamicState.StopArrivalDatetime:
                            evs = (TaskTaskData.FindAll(x => (x.EventStatus == EventStatus.StopArrivalManual || x.EventStatus == EventStatus.StopArrivalAuto) && x.StopInstanceID == stopInstanceId));
                            break;
                        case WorkflowDynamicState.StopDepartureDatetime:
                            evs = (TaskTaskData.FindAll(x => (x.EventStatus == EventStatus.StopDepartureManual || x.EventStatus == EventStatus.StopDepartureAuto) && x.StopInstanceID == stopInstanceId));
                            break;
                    }

                    // Returns null when no event matches.
                    if (evs != null && evs.Count > 0)
                    {
                        // Sorting ascending makes First the earliest and Latest the newest.
                        // Arrivals at 9:10, 9:00 and 9:05 give 9:00 for First and 9:10 for Latest.
                        // Any other occurrence setting returns null.
                        evs = evs.OrderBy(x => x.ActivityDateTime).ToList();

                        int index;
                        switch (dt.DefaultOccurrence)
                        {
                            case WorkflowDefaultStateOccurrence.First:
                                index = 0;
                                break;
                            case WorkflowDefaultStateOccurrence.Latest:
                                index = evs.Count - 1;
                                break;
                            default:
                                return null;
                        }

                        ev = evs[index];
                        switch (state)
                        {
                            case WorkflowDynamicState.RouteStartDatetime:
                            case WorkflowDynamicState.RouteEndDatetime:
                            case WorkflowDynamicState.StopArrivalDatetime:
                            case WorkflowDynamicState.StopDepartureDatetime:
                                // Replaces the chosen event's details with one Task-type detail
                                // for this field, whose value is the event's own timestamp.
                                ev.WorkflowInstanceActivityDetails = new List<WorkflowInstanceActivityDetail>() {
                                new WorkflowInstanceActivityDetail()
                                {
                                    ActionFieldID = f.ActionFieldID,
                                    InstanceAttributeObjectType = WorkflowObjectType.Task,
                                    DateTimeValue = ev.ActivityDateTime
                                }
                            };
                                break;
                        }
                    }
                    
                }
            }
            
            return ev;
        }

        public void Add(List<WorkflowInstanceActivity> taskDetails)
        {
            foreach (var taskDetail in taskDetails)
            {
                // Route and stop events are appended without removing earlier ones, so repeats
                // accumulate and First or Latest chooses among them. Task statuses replace any
                // record for the same stop and task instance. Any other status is skipped and not
                // stored.
                switch (taskDetail.EventStatus)
                {
                    case EventStatus.RouteStarted:
                    case EventStatus.RouteComplete:
                    case EventStatus.StopArrivalManual:
                    case EventStatus.StopArrivalAuto:
                    case EventStatus.StopDepartureManual:
                    case EventStatus.StopDepartureAuto:
                        break;
                    case EventStatus.TaskCompleteManual:
                    case EventStatus.TaskIncompleteManual:
                    case EventStatus.TaskCompleteAuto:
                    case EventStatus.TaskIncompleteAuto:
                    case EventStatus.TaskSaveDraft:
                        TaskTaskData.RemoveAll(x => x.StopInstanceID == taskDetail.StopInstanceID && x.TaskInstanceID == taskDetail.TaskInstanceID);
                        break;
                    default:
                        continue;
                }

                TaskTaskData.Add(taskDetail);
            }
            // Saves once, after the whole batch is applied.
            Save();
        }

        protected override void Load(WorkflowRoute activeRoute)
        {
            base.Load(activeRoute);

            // Runs after base.Load restores the records, so visited flags are rebuilt from stored
            // arrivals. A stop counts as visited if at least one arrival, manual or automatic, has
            // its id.
            this.activeRoute.StopList.ForEach(x => x.Visited = TaskTaskData.FindAll(y => (y.EventStatus == EventStatus.StopArrivalManual || y.EventStatus == EventStatus.StopArrivalAuto) && y.StopInstanceID == x.StopInstanceId).Count > 0);
        }
    }
}
