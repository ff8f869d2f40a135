/*
 * Builds a route from a workflow definition and a route instance, wrapping each stop in a
 * WorkflowStop in arrival-time order and creating the task holders from the workflow's tasks. It
 * tracks two positions in the stop list: the target stop, moved by arrival and departure handling,
 * and the displayed stop. Changes to either raise static events. The route subscribes to the
 * static WorkflowStop arrival and departure events and uses the geofence monitor and the fleet's
 * stop-detection option to advance the target. The lifecycle is construct, then Start, then Finish
 * or Abandon; both raise their static event and then Dispose, which unsubscribes.
 */
namespace Cyritro.Service.Workflow.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Cyritro.Language;
    using Cyritro.Workflow;

    using Evteza;
    using Evteza.Diagnostics;

    public class WorkflowRoute : IDisposable
    {
        /// <summary>
        /// Static events shared by all routes; handlers receive the route itself as sender.
        /// </summary>
        public static event EventHandler StopUpdated;
        public static event EventHandler DisplayedStopUpdated;
        public static event EventHandler RouteStarted;
        public static event EventHandler RouteFinished;
        public static event EventHandler RouteAbandoned;


        private RouteInstanceSmdp routeInstance;

        /// <summary>
        /// Sorted by StopArrivalDateTime and holding only valid stops; Dispose sets it to null.
        /// </summary>
        private List<WorkflowStop> stopList;

        public ManualTasksHolder ManualTasksHolder
        {
            get;
            private set;
        }

        public StopTasksHolder StopTasksHolder
        {
            get;
            private set;
        }

        public List<WorkflowTask> AllWorkflowTaskDefinitions
        {
            get;
            private set;
        }

        /// <summary>
        /// Set to -1 in the constructor and 0 by Start; -1 means no target.
        /// </summary>
        int targetStopIndex = 0;
        int displayedStopIndex = 0;

        bool started;
        private WorkflowService workflowService;
        /// <summary>
        /// Static, so each route built with tasks replaces the triggers of any earlier route.
        /// </summary>
        public static SansTriggers SansTriggers
        {
            get;
            private set;
        }

        public bool Valid
        {
            get;
            private set;
        }

        public DefaultsMonitor TaskPersistEx { get; private set; }

        public bool MustSetAllTasks
        {
            get;
            private set;
        }
        
        public WorkflowRoute(WorkflowService workflowService, Workflow workflow, RouteInstanceSmdp routeInstance)
        {
            if (workflow == null)
            {
                // A null workflow leaves every field at its default: Valid is false, stopList is
                // null, and no event subscriptions are made.
                return;
            }

            this.workflowService = workflowService;

            this.routeInstance = routeInstance;
            this.stopList = new List<WorkflowStop>();
            // The static events keep this route reachable and call it for stops of any route until
            // Dispose unsubscribes.
            WorkflowStop.StopDeparted += this.OnStopDeparted;
            WorkflowStop.StopArrived += this.OnStopArrived;
            // Assigned through the field, so no StopUpdated is raised at construction.
            this.targetStopIndex = -1;
            this.Valid = true;

            this.MustSetAllTasks = workflow.MustSetAllTasks;

            Logger.Debug(this, string.Format("Construct WorkflowRoute, RouteInstanceId = {0}", this.routeInstance.RouteInstanceID.ToString("B")));

            // An invalid stop is left out of the list but still marks the whole route invalid, so
            // indices refer only to the valid stops.
            foreach (StopInstanceSmdp info in this.routeInstance.StopInstanceSmdps.OrderBy(x => x.StopArrivalDateTime))
            {
                WorkflowStop stop = new WorkflowStop(workflowService, workflow, info);
                if (stop.Valid)
                {
                    Logger.Debug(this, string.Format("Construct WorkflowRoute, Add Stop InstanceId = {0}", stop.StopInstanceId.ToString("B")));
                    this.stopList.Add(stop);
                }
                else
                {
                    Logger.Debug(this, "Construct WorkflowRoute, Invalid Route because Invalid Stop detected.");
                    this.Valid = false;
                }
            }

            if (workflow.WorkflowTasks != null)
            {
                var tasks = workflow.WorkflowTasks;
                this.ManualTasksHolder = new ManualTasksHolder(tasks);
                this.StopTasksHolder = new StopTasksHolder(tasks);
                WorkflowRoute.SansTriggers = new SansTriggers(workflow, routeInstance);
                // Uses &= so a route already made invalid by a bad stop stays invalid even when
                // the triggers are valid.
                this.Valid &= WorkflowRoute.SansTriggers.Valid;

                this.AllWorkflowTaskDefinitions = tasks;

                this.TaskPersistEx = new DefaultsMonitor();
            }
            else
            {
                Logger.Debug(this, "workflow or workflow.WorkflowTasks is null!!");
                // With no tasks, the holders, the task definitions and TaskPersistEx stay null and
                // an error popup is shown, but Valid is unchanged.
                workflowService.PopupService.Popup("ERROR", ServiceContainer.GetService<ILangStorage>().GetText("workflow_task_null"));
            }
        }

        private void OnStopArrived(object sender, EventArgs e)
        {
            var arrived = sender as WorkflowStop;

            //强制离开当前Stop，所有当前路线上其他已到达的站点
            foreach (var stop in workflowService.ActiveRoute.StopList)
            {
                if (stop.StopInstanceId != arrived.StopInstanceId && stop.Arrived)
                {
                    workflowService.SendStopStatus(EventStatus.StopDepartureAuto, stop);
                    stop.Reset();
                }
            }

            // Returns -1 when the arrived stop is not on the active route.
            int currentStop = GetStopIndex(arrived);

            // 如果已经离开了一个Stop，就应该滚到下一个可执行的Stop。
            if (workflowService.WorkflowGeofenceMonitor.DetectArrivalDeparture(arrived) == WorkflowGeofenceMonitor.WorkflowStopState.Departed)
            {
                // With -1 as input this also yields -1; otherwise it gives the next unvisited stop
                // after the arrived one.
                TargetStopIndex = GetNextUnVisitedStop(currentStop);
                return;
            }

            // Otherwise the arrived stop becomes the target, and the setter raises StopUpdated
            // only on a change.
            if (this.TargetStopIndex != currentStop)
            {
                this.TargetStopIndex = currentStop;
            }
        }

        private void OnStopDeparted(object sender, EventArgs e)
        {
            var departedStop = sender as WorkflowStop;

            int stopIndex = GetStopIndex(departedStop);

            // In automatic detection the target advances from the current target, whichever stop
            // departed. Otherwise it advances from the departed stop, and only when the geofence
            // confirms the departure.
            if (workflowService.Fleet.StopDetectionOption == StopDetectionOption.Automatic)
            {
                TargetStopIndex = GetNextUnVisitedStop(this.TargetStopIndex);
            }
            else
            {
                if (workflowService.WorkflowGeofenceMonitor.DetectArrivalDeparture(departedStop) == WorkflowGeofenceMonitor.WorkflowStopState.Departed)
                {
                    TargetStopIndex = GetNextUnVisitedStop(stopIndex);
                }

            }
        }

        public void Start(EventStatus startedOrActivated = EventStatus.RouteStarted, bool appRestarted = false)
        {
            // Repeated calls do nothing until Dispose clears started.
            if (started)
            {
                return;
            }

            this.started = true;
            // Moving from -1 to 0 raises StopUpdated; DisplayedStopIndex raises its event only if
            // it was not already 0.
            this.TargetStopIndex = 0;
            this.DisplayedStopIndex = 0;

            if (RouteStarted != null)
            {
                RouteStarted(this, EventArgs.Empty);
            }
            // After an app restart, listeners are still told the route started, but the start
            // status is not sent to the service again.
            if (appRestarted)
            {
                return;
            }
            workflowService.SendRouteStarted();

        }

        public void Finish()
        {
            // Handlers run before Dispose, so they can still read the stops.
            if (RouteFinished != null)
            {
                RouteFinished(this, EventArgs.Empty);
            }
            this.Dispose();
        }

        public void Abandon()
        {

            if (RouteAbandoned != null)
            {
                // The AbandonEventArgs type lets handlers tell an abandonment from other route
                // events.
                RouteAbandoned(this, new AbandonEventArgs());
            }
            this.Dispose();
        }

        public void Dispose()
        {
            this.started = false;
            // The list is cleared before the target is reset, so StopUpdated handlers fired by the
            // next line see GetTargetStop return null.
            this.stopList = null;
            this.TargetStopIndex = -1;
            WorkflowStop.StopDeparted -= this.OnStopDeparted;
            WorkflowStop.StopArrived -= this.OnStopArrived;
            ManualTasksHolder = null;
            StopTasksHolder = null;
            GC.SuppressFinalize(this);
        }

        public Guid GetStopTaskId(EventStatus eventStatus)
        {
            // The task ID is taken from the target stop in stopList, in arrival-time order.
            var target = this.GetTargetStop();
            // Empty before Start, after Dispose, or when the target index is out of range.
            return target == null ? Guid.Empty : target.TaskId;
        }

        #region Properties

        public Guid RouteInstanceId
        {
            get
            {
                return routeInstance.RouteInstanceID;
            }
        }

        public string Name
        {
            get
            {
                return routeInstance.CompositeId.ToString();
            }
        }
        public string NameShort
        {
            get
            {
                return routeInstance.CompositeId;
            }
        }

        public string GetRouteInstanceAttributeByIdAndType(ActionField f)
        {
            if (f == null)
            {
                return string.Empty;
            }
            var id = f.AttributeID.Value;
            var type = f.ActionFieldDataType;

            var attrs = this.routeInstance.RouteInstanceAttributeSmdps;
            // An entry must match both the attribute ID and the data type; rat is null when there
            // is no attribute list or no match.
            var rat = attrs == null ? null : attrs.Where(x => x.AttributeID == id && x.DataType == type)
                .FirstOrDefault();
            return WorkflowStop.GetAttributeValue(f, rat);
        }
        /// <summary>
        /// 所有站点的事件数量
        /// </summary>
        public int TotalRouteTasksCount
        {
            get
            {
                // Counted from the raw instance data, so tasks on stops rejected as invalid are
                // included.
                return this.routeInstance.StopInstanceSmdps.SelectMany(s => s.TaskInstanceSmdps).ToList().Count;
            }
        }

        public List<WorkflowStop> StopList
        {
            get { return this.stopList; }
        }

        public int DisplayedStopIndex
        {
            get
            {
                return displayedStopIndex;
            }
            set
            {
                // An unchanged value raises no DisplayedStopUpdated.
                if (value == displayedStopIndex)
                {
                    return;
                }
                displayedStopIndex = value;
                if (DisplayedStopUpdated != null)
                {
                    DisplayedStopUpdated(this, EventArgs.Empty);
                }
            }
        }

        public int TargetStopIndex
        {
            get
            {
                return this.targetStopIndex;
            }
            set
            {
                if (value == this.targetStopIndex)
                {
                    return;
                }

                this.targetStopIndex = value;
                Logger.Debug(this, string.Format("TargetStopIndex changed to {0}", this.targetStopIndex));

                if (StopUpdated != null)
                {
                    StopUpdated(this, EventArgs.Empty);
                }
            }
        }

        public WorkflowStop GetTargetStop()
        {
            return GetStop(this.targetStopIndex);
        }

        /// <summary>
        /// Searches the active route's list by StopInstanceId, not this instance's list; returns -1
        /// when there is no active route, its list is null, or the stop is absent.
        /// </summary>
        private int GetStopIndex(WorkflowStop stop)
        {
            if (workflowService.ActiveRoute != null && workflowService.ActiveRoute.stopList != null)
            {
                var stopList = workflowService.ActiveRoute.stopList;
                for (int i=0;i<stopList.Count; i++)
                {
                    if (stopList[i].StopInstanceId == stop.StopInstanceId)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public WorkflowStop GetDisplayedStop()
        {
            return GetStop(this.displayedStopIndex);
        }

        public WorkflowStop GetStop(int index)
        {
            if (this.stopList == null || index < 0 || index >= this.stopList.Count)
            {
                return null;
            }
            return this.stopList[index];
        }

        /// <summary>
        /// Example with Visited = [true, true, false, true]: index 0 returns 2, index 2 returns 3
        /// because no stop after it is unvisited, and index 3 returns 3. A negative index or an
        /// empty or null list returns -1.
        /// </summary>
        private int GetNextUnVisitedStop(int index)
        {
            if (this.stopList == null || index < 0 || this.stopList.Count == 0)
            {
                return -1;
            }
            for (int i = index + 1; i < this.stopList.Count; i++)
            {
                if (!this.stopList[i].Visited)
                {
                    return i;
                }
            }
            return this.stopList.Count - 1;
        }

        public bool OnFirstStop
        {
            get
            {
                return this.targetStopIndex == 0;
            }
        }

        public bool OnLastStop
        {
            get
            {
                // With 3 stops this is true when the target index is 2.
                return this.stopList.Count == this.targetStopIndex + 1;
            }
        }

        #endregion
        /// <summary>
        /// Empty marker type passed with RouteAbandoned.
        /// </summary>
        public class AbandonEventArgs : EventArgs { }

    }
}
