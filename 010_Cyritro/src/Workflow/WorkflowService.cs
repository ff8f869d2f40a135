/*
 * Runs the route workflow for the driver. It keeps stored workflows, route headers and the current
 * route instance, and sends route, stop and task status through OutboundEvent. Start loads the
 * stores and resumes the active route when a stored workflow matches the activated header's
 * workflow and definition IDs. Later, SendWorkflowSettingsRequest, SetActivationResponse and
 * ValidateAndStart build a route from the workflow field, which CanReloadWorkflow or
 * SetActivationResponse sets. External updates change RouteHeaders and toggle routeMessage. The
 * write-only EventStatus property filters out repeated values before showing a popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Service.Workflow.Data;
using Evteza;
using Evteza.Diagnostics;
using Evteza.IO;

namespace Cyritro.Workflow
{
    /// <summary>
    ///     RouteInstance Workflow for Spec SMDP Message = File#1#RouteInstance.pdf
    /// </summary>
    public class WorkflowService : IService
    {
        #region --- Constant ---

        private const string AppId102 = "102";
        private const string RpmEnabledKey = "enabled";
        #endregion

        /// <summary>
        /// Chooses which state holds the driver name: "driver.username" when "eld" is on,
        /// "driver.name" otherwise.
        /// </summary>
        private bool eldEnabled;
        /// <summary>
        /// Route-level status. Stop-level statuses are kept on the stop objects instead; see the
        /// EventStatus setter.
        /// </summary>
        private EventStatus eventStatus;

        private readonly OutboundEvent outboundEvent;

        /// <summary>
        /// Workflow used to build new WorkflowRoute objects. It is set by CanReloadWorkflow and
        /// SetActivationResponse.
        /// </summary>
        private Cyritro.Service.Workflow.Data.Workflow workflow;

        /// <summary>
        /// Flipped on each route header change. Only the change matters, not the value.
        /// </summary>
        private BoolState routeMessage;

        #region Set in Gui, Do not use Workflow - only display

        public BoolState LoginState { get; set; }

        public StringState DriverNameState { get; set; }
        public WorkflowFleetSettings Fleet { get; private set; }
        public List<string> StoredWorkflowDefinitionIDs { get; set; }

        public string DriverName
        {
            get
            {
                // The literal "..." is reported as an empty name, the same as null or empty.
                if (string.IsNullOrEmpty(DriverNameState.Value) || DriverNameState.Value.Equals("..."))
                {
                    return string.Empty;
                }
                return DriverNameState.Value;
            }
            set { DriverNameState.Value = value; }
        }

        /// <summary>
        /// When Route Auto accept is on, route list will receive only one call from ACW;
        /// call displayed route list only
        /// </summary>
        public int VisualRouteCount
        {
            get
            {
                // Assigned routes are counted only when auto-accept is off. With auto-accept on,
                // OnRouteAutoAcceptSetting moves them to accepted.
                if (!Fleet.RouteAutoAccept)
                {
                    return GetAcceptedRouteStatusOnlyList().Count + GetAssignedRouteList().Count;
                }
                return GetAcceptedRouteStatusOnlyList().Count;
            }
        }
        #endregion

        #region --- CTor and setup ---
        public WorkflowService(IniSector rpmSetting)
        {
            // The popup service is resolved first. Every helper built next receives this instance.
            PopupService = ServiceContainer.GetService<IPopupService>();
            DataManager = new DataManager(this);
            outboundEvent = new OutboundEvent(this);
            Fleet = new WorkflowFleetSettings(rpmSetting);
            WorkflowGeofenceMonitor = new WorkflowGeofenceMonitor(this);
            JourneyMonitorAuto = new WorkflowJourneyMonitorAuto(this);
            RouteHeaders = new RouteHeaders();
            RouteSearchResponse = new RouteSearchResponseSmdp();

            RouteInstance = new RouteInstance();

            eldEnabled = RuntimeEnvironment.This.Config.GetBool("eld", false);
            var key = eldEnabled ? "driver.username" : "driver.name";
            DriverNameState = StateService.This.Find<StringState>(key);
            LoginState = StateService.This.Find<BoolState>("login");
            // Logging in asks for fleet settings; see OnLoginStateChanged.
            LoginState.StateChanged += OnLoginStateChanged;

            // RouteAutoAcceptSetting is static, so this handler is shared across the type rather
            // than tied to one settings object.
            WorkflowFleetSettings.RouteAutoAcceptSetting += OnRouteAutoAcceptSetting;
            routeMessage = StateService.This.Find<BoolState>("workflow.route.message");
        }


        public void Start()
        {
            // DataManager must load before CanReloadWorkflow scans its values, and RouteHeaders
            // must load before ActivatedRouteHeader is read.
            DataManager.Load();
            RouteHeaders.Load();
            //Set all Not Found route header to be on the list;
            RouteSearchResponse.Routes = RouteHeaders.GetRouteHeadersByStatus(EventStatus.None).ToArray();

            RouteInstance.Load();
            var currentRouteInstanceSmdp = RouteInstance.Instance;
            if (currentRouteInstanceSmdp != null)
            {
                // The stored route is resumed only if a stored workflow matches the activated
                // header. Otherwise ActiveRoute stays null.
                if (CanReloadWorkflow(ActivatedRouteHeader))
                {
                    ActiveRoute = new WorkflowRoute(this, workflow, currentRouteInstanceSmdp);
                    ActiveRoute.Start(currentRouteInstanceSmdp.EventStatus, true);
                }
            }
        }

        public void Stop()
        {
        }



        /// <summary>
        ///     IMPORTANT: We need to maintain current workflow; not overload it if possible => avoid send RouteReject;
        /// </summary>
        /// <param name="routeHeader"></param>
        /// <returns></returns>
        private bool CanReloadWorkflow(RouteHeaderSmdp routeHeader)
        {
            // On a match, this also sets the workflow field to the first matching stored workflow.
            // A null header or no match returns false and leaves the field unchanged.
            if (routeHeader == null)
            {
                return false;
            }
            foreach (var workflow in DataManager.Values)
            {
                //This will help optimize the application; Only overload when workflowId or Definition Id changed
                if (routeHeader.WorkflowID != workflow.WorkflowID ||
                    routeHeader.WorkflowDefinitionID != workflow.WorkflowDefinitionID)
                {
                    continue;
                }

                this.workflow = workflow;
                return true;
            }
            return false;
        }

        #endregion

        #region  --- Event Status and Send To ACW ---
        public string Name { get { return "WFL"; } }

        public int Order
        {
            get { return 302; }
        }

            /// <summary>
            /// Write-only. Stop statuses use a stop from ActiveRoute, so ActiveRoute must be set
            /// for them: the displayed stop for manual statuses, the target stop for automatic
            /// ones. All other values are route-level.
            /// </summary>
            public EventStatus EventStatus
        {
            set
            {
                WorkflowStop stop = null;
                switch (value)
                {
                    case EventStatus.StopArrivalManual:
                    case EventStatus.StopDepartureManual:
                        stop = ActiveRoute.GetDisplayedStop();
                        break;
                    case EventStatus.StopArrivalAuto:
                    case EventStatus.StopDepartureAuto:
                        stop = ActiveRoute.GetTargetStop();
                        break;
                }


                switch (value)
                {
                    case EventStatus.StopArrivalManual:
                    case EventStatus.StopDepartureManual:
                    case EventStatus.StopArrivalAuto:
                    case EventStatus.StopDepartureAuto:
                        // A stop status is dropped when there is no stop or the stop already has
                        // it. Setting StopArrivalAuto twice for one target stop shows a single
                        // popup.
                        if (stop == null || value == stop.EventStatus)
                        {
                            return;
                        }
                        break;
                    default:
                        // A route-level status equal to the last one is dropped, so repeated calls
                        // show no popup.
                        if (value == eventStatus)
                        {
                            return;
                        }
                        break;
                }

                switch (value)
                {
                    case EventStatus.StopArrivalManual:
                    case EventStatus.StopDepartureManual:
                    case EventStatus.StopArrivalAuto:
                    case EventStatus.StopDepartureAuto:
                        stop.EventStatus = value;
                        break;
                    default:
                        eventStatus = value;
                        break;
                }
                // Reached only after a real change, so every popup matches a new status.
                PopupService.Popup("workflowEventStatusPopup", value);
            }
        }

        /// <summary>
        ///     Send Route Status Update message with status {1}
        ///     See File1-RouteInstance.pdf section 1.2.2.2
        /// </summary>
        public void SendRouteStarted()
        {
            var state = EventStatus.RouteStarted;

            // Requires ActiveRoute. The activities returned by the request are added to the
            // route's TaskPersistEx before the status and popup are updated.
            var workflowRequest = outboundEvent.SendRouteStatusUpdate(ActiveRoute.RouteInstanceId, state);

            ActiveRoute.TaskPersistEx.Add(workflowRequest.WorkflowInstanceActivities);

            EventStatus = state;
        }

        public void SendStopStatus(EventStatus status, WorkflowStop stop)
        {
            // Does not set EventStatus. Callers such as the journey monitor set it separately
            // after sending.
            var workflowRequest = outboundEvent.SendStopStatusUpdate(status, stop);

            ActiveRoute.TaskPersistEx.Add(workflowRequest.WorkflowInstanceActivities);
        }

        public void SendTaskCompleteMessage(Guid taskId,
            List<WorkflowInstanceActivityDetail> details,
            Guid? stopInstanceId,
            Guid? taskInstanceId,
            EventStatus eventStatus)
        {
            var workflowRequest = outboundEvent.SendTaskStatusUpdate(taskId,
                details, stopInstanceId, taskInstanceId, eventStatus);

            // Task updates with no stop instance are sent but not recorded in the route's
            // TaskPersistEx.
            if (!stopInstanceId.HasValue)
            {
                return;
            }
            ActiveRoute.TaskPersistEx.Add(workflowRequest.WorkflowInstanceActivities);
        }

        public void ActivateRoute(Guid activatedRouteInstanceId)
        {
            // Only sends the update. Local headers and EventStatus are not changed here.
            outboundEvent.SendRouteStatusUpdate(activatedRouteInstanceId, EventStatus.RouteActivated);
        }

        public void SendRouteStatusMessage(Guid routeInstanceID, EventStatus eventStatus)
        {
            outboundEvent.SendRouteStatusUpdate(routeInstanceID, eventStatus);
        }

        /// <summary>
        ///     @see PDF #1 - driver will not be able to activate route instance immediately
        ///     The process should be,
        ///     Received a NotAccepted -> put it on the top of list -> getting using accept
        ///     When driver accepts a new route, do not open the route right away; ->
        ///     Will Check to see if route is
        /// </summary>
        /// <param name="routeSearchSmdp"></param>
        public void SubscribeRoute(RouteHeaderSmdp routeSearchSmdp)
        {
            // The header is set to None after RouteAccepted is sent and before it is stored.
            outboundEvent.SendRouteStatusUpdate(routeSearchSmdp.RouteInstanceID, EventStatus.RouteAccepted);
            routeSearchSmdp.EventStatus = EventStatus.None;
            RouteHeaders.Add(routeSearchSmdp);
        }
        #endregion
        #region  --- External Event ---

        /// <summary>
        ///     Update from external message sources
        /// </summary>
        /// <param name="status"></param>
        public void SetRouteStatus(Guid routeId, EventStatus status)
        {
            // Updates both the header and the stored instance, then signals observers by toggling
            // routeMessage.
            RouteHeaders.UpdateRouteStatus(routeId, status);
            RouteInstance.UpdateState(status);
            routeMessage.Value = !routeMessage.Value;
        }

        public void SetCandidateRouteRejected()
        {
            // Uses RouteRespondCandidate, so it must be set. It is cleared afterwards.
            ShutDownRoute(RouteRespondCandidate.RouteInstanceID, EventStatus.RouteRejected);
            RouteRespondCandidate = null;
        }

        public void SetCandidateRouteRejected(Guid routeInstanceID, EventStatus eventStatus)
        {
            ShutDownRoute(routeInstanceID, eventStatus);
            // Unlike the parameterless overload, this also sets EventStatus and so may show the
            // status popup.
            EventStatus = eventStatus;
        }

        public void SetActiveRouteComplete()
        {
            if (ActiveRoute == null)
            {
                return;
            }
            // The route is shut down while ActiveRoute is still set. Then the status is set, the
            // route finished and the reference cleared.
            ShutDownRoute(ActiveRoute.RouteInstanceId, EventStatus.RouteComplete);
            EventStatus = EventStatus.RouteComplete;
            ActiveRoute.Finish();
            ActiveRoute = null;
        }

        public void SetActiveRouteAbandon(EventStatus abandonType = EventStatus.RouteAbandoned)
        {
            if (ActiveRoute != null)
            {
                ActiveRoute.Abandon();
                ActiveRoute = null;
            }
            // Reads ActivatedRouteHeader, so an activated header must exist even when ActiveRoute
            // was already null.
            ShutDownRoute(ActivatedRouteHeader.RouteInstanceID, abandonType);
            EventStatus = abandonType;
        }

        /// <summary>
        /// Shows a popup with a locally built status request, sends the same status, and deletes
        /// the header. The popup comes before the header is removed.
        /// </summary>
        private void ShutDownRoute(Guid routeInstanceId, EventStatus eventStatus)
        {
            //Show Popup
            var routeStatus = new RouteStatusUpdateRequestSmdp
                {
                    RouteInstanceID = routeInstanceId,
                    MessageType = MessageTypeSmdp.RouteStatusUpdate,
                    EventStatus = eventStatus
                };

            PopupService.Popup(typeof (RouteStatusUpdateRequestSmdp).Name, routeStatus);

            outboundEvent.SendRouteStatusUpdate(routeInstanceId, eventStatus);

            RouteHeaders.Delete(routeInstanceId);
        }

        public void AcceptRoute(RouteHeaderSmdp routeHeader)
        {
            // Sends the acceptance and stores the header, then clears the respond candidate.
            SubscribeRoute(routeHeader);
            RouteRespondCandidate = null;
        }
        #endregion

        #region  --- Processing External <-> Client ----

        /// <summary>
        /// Call when received newly accepted routes;
        /// </summary>
        /// <returns></returns>
        public List<RouteHeaderSmdp> GetAcceptedRouteList()
        {
            return RouteHeaders.GetAcceptedRouteChronologically();
        }

        /// <summary>
        /// Call when received newly
        /// </summary>
        /// <returns></returns>
        public List<RouteHeaderSmdp> GetAcceptedRouteStatusOnlyList()
        {
            return RouteHeaders.GetAcceptedRouteStatusOnlyChronologically();
        }

        public List<RouteHeaderSmdp> GetAssignedRouteList()
        {
            return RouteHeaders.GetRouteHeadersByStatus(EventStatus.RouteAssigned);
        }

        /// <summary>
        /// Call when received cancel routes list
        /// </summary>
        /// <param name="canceledRoutes"></param>
        public void SetCancelRoutesList(RouteHeaderSmdp[] canceledRoutes)
        {
            // Routes not found locally are skipped. RouteNameCanceled keeps the CompositeId of the
            // last route handled. The active route is abandoned as RouteCanceled; other routes are
            // shut down with the incoming status.
            foreach (var canceledRoute in canceledRoutes)
            {
                var persistedRoute = GetRouteHeader(canceledRoute.RouteInstanceID);
                if (persistedRoute != null)
                {
                    RouteNameCanceled = persistedRoute.CompositeId;
                    if (ActiveRoute != null && ActiveRoute.RouteInstanceId == persistedRoute.RouteInstanceID)
                    {
                        SetActiveRouteAbandon(EventStatus.RouteCanceled);
                    }
                    else if (canceledRoute.RouteInstanceID == persistedRoute.RouteInstanceID)
                    {
                        SetCandidateRouteRejected(canceledRoute.RouteInstanceID, canceledRoute.EventStatus);
                    }
                }
            }
        }

        public void SetAssignedRouteList(RouteHeaderSmdp[] assignedRoutes)
        {
            // Adds the whole array, then toggles routeMessage once.
            RouteHeaders.Add(assignedRoutes);
            routeMessage.Value = !routeMessage.Value;
        }

        public RouteHeaderSmdp GetRouteHeader(Guid routeInstanceID)
        {
            return RouteHeaders.GetRouteHeader(routeInstanceID);
        }
        #endregion

        #region --- Event Handler ---


        private void OnLoginStateChanged(bool loginState)
        {
            // Only a change to logged-in sends the fleet settings request. Logging out does
            // nothing.
            if (!loginState)
            {
                return;
            }

            outboundEvent.SendWorkflowFleetSettingsRequest();
        }


        private void OnRouteAutoAcceptSetting(object sender, EventArgs e)
        {
            //Received Setting from ACW;
            if (!Fleet.RouteAutoAccept)
            {
                return;
            }

            var assignedRouteList = GetAssignedRouteList();
            SetAcceptedRoutes(assignedRouteList);
        }
        #endregion

        #region --- Public Method to accept Assigned routes ---

        public void SetAcceptedRoutes(List<RouteHeaderSmdp> assignedRouteList)
        {
            foreach (var assignedRoute in assignedRouteList)
            {
                // Local status is updated before the acceptance is sent, one route at a time.
                SetRouteStatus(assignedRoute.RouteInstanceID, EventStatus.RouteAccepted);
                SendRouteStatusMessage(assignedRoute.RouteInstanceID, EventStatus.RouteAccepted);
            }
        }
        #endregion

        #region --- Send query External ---


        public void SendRouteSearchRequest(string driverName, string routeName)
        {
            // Headers with status None are removed before a new search. These include the ones
            // Start placed in RouteSearchResponse.
            RouteHeaders.DeleteByStatus(EventStatus.None);
            outboundEvent.SendRPM2RouteSearch(driverName, routeName);
        }

        public void SendWorkflowSettingsRequest(RouteHeaderSmdp routeHeader)
        {
            // forceLoad is true when no stored workflow matches the header. A match also sets the
            // workflow field, whose time is sent as WorkflowUpdatedTime.
            bool forceLoad = !CanReloadWorkflow(routeHeader);
            //Must force SMDP resend Route Instance when Workflow.update is the same

            outboundEvent.SendSettingsRequest(routeHeader, forceLoad, WorkflowUpdatedTime);
        }

        public void SetActivationResponse(Cyritro.Service.Workflow.Data.Workflow workflow)
        {
            // Adds the workflow to DataManager and saves it, then makes it current so
            // SetRouteInstance builds from it.
            SaveWorkflowToDatabase(workflow);
            this.workflow = workflow;
        }

        private void SaveWorkflowToDatabase(Cyritro.Service.Workflow.Data.Workflow workflow)
        {
            DataManager.Add(workflow);
            DataManager.Save();
        }


        #endregion

        public ErrorCode SetRouteInstance(RouteInstanceSmdp routeInstance)
        {
            // Built from the current workflow. An invalid route leaves ActiveRoute and the stored
            // instance unchanged.
            var route = new WorkflowRoute(this, workflow, routeInstance);
            if (!route.Valid)
            {
                return ErrorCode.WorkflowInstanceInvalid;
            }
            ActiveRoute = route;
            RouteInstance.Save(routeInstance);
            return ErrorCode.Success;
        }



        /// <summary>
        /// Null when no workflow is current.
        /// </summary>
        private DateTime? WorkflowUpdatedTime
        {
            get
            {
                DateTime? workflowUpdatedTime = null;
                if (workflow != null)
                {
                    workflowUpdatedTime = workflow.UpdatedDateTime;
                }
                return workflowUpdatedTime;
            }
        }


        public void AbandonAll()
        {
            // Only drops the reference. No status is sent and no headers change.
            ActiveRoute = null;
        }

        /// <summary>
        /// Static events: handlers attached on one instance are raised by any instance.
        /// </summary>
        public static event EventHandler InstanceDataInvalidEvent;
        public static event EventHandler RouteStarted;

        public RouteHeaderSmdp ActivatedRouteHeader
        {
            // Looked up from RouteHeaders on every read, not cached.
            get { return RouteHeaders.GetActivatedRouteHeader(); }
        }
        public WorkflowRoute ActiveRoute { get; set; }

        public RouteHeaderSmdp RouteSubscribeCandidate { get; set; }

        public RouteHeaderSmdp RouteRespondCandidate { get; set; }

        public RouteSearchResponseSmdp RouteSearchResponse { get; set; }
        public string RouteNameCanceled { get; set; }

        public WorkflowJourneyMonitorAuto JourneyMonitorAuto { get; private set; }
        public WorkflowGeofenceMonitor WorkflowGeofenceMonitor { get; private set; }
        public DataManager DataManager { get; private set; }

        public RouteInstance RouteInstance { get; private set; }

        public RouteHeaders RouteHeaders { get; private set; }

        public IPopupService PopupService { get; private set; }

        public ErrorCode ValidateAndStart(RouteInstanceSmdp routeInstance)
        {
            var ec = ErrorCode.None;
            var activatedRouteHeader = ActivatedRouteHeader;
            if (activatedRouteHeader == null||
                activatedRouteHeader.RouteInstanceID != routeInstance.RouteInstanceID)
            {
                // Returns ErrorCode.None, not Success, when there is no activated header or the
                // instance belongs to another route. Nothing is sent in that case.
                return ec;
            }

            ec = ValidateRouteInstance(routeInstance);

            // A validation failure returns without raising InstanceDataInvalidEvent. Only a
            // failure in SetRouteInstance raises it.
            if (ErrorCode.Success != ec)
            {
                return ec;
            }

            ec = SetRouteInstance(routeInstance);
            if (ErrorCode.Success == ec)
            {
                // On success, RouteActivated is sent, then RouteStarted is raised with the string
                // "RouteStarted" as sender, and then the status popup follows.
                outboundEvent.SendRouteStatusUpdate(activatedRouteHeader.RouteInstanceID, EventStatus.RouteActivated);
                if (RouteStarted != null)
                {
                    RouteStarted("RouteStarted", EventArgs.Empty);
                }
                EventStatus = EventStatus.RouteActivated;
            }
            else if (InstanceDataInvalidEvent != null)
            {
                InstanceDataInvalidEvent(null, EventArgs.Empty);
            }

            return ec;
        }

        private ErrorCode ValidateRouteInstance(RouteInstanceSmdp routeInstance)
        {

            // Checks run top-down and stop at the first null found. Empty stop or task collections
            // pass.
            if (routeInstance == null)
            {
                return ErrorCode.WorkflowInstance;
            }
            if (routeInstance.RouteInstanceAttributeSmdps == null)
            {
                return ErrorCode.RouteInstanceAttributeSmdps;
            }
            if (routeInstance.StopInstanceSmdps == null)
            {
                return ErrorCode.StopInstanceSmdps;
            }
            foreach (var stopInstance in routeInstance.StopInstanceSmdps)
            {
                if (stopInstance.StopInstanceAttributeSmdps == null)
                {
                    return ErrorCode.StopInstanceAttributeSmdps;
                }
                if (stopInstance.TaskInstanceSmdps == null)
                {
                    return ErrorCode.TaskInstanceSmdps;
                }
                foreach (var taskInstance in stopInstance.TaskInstanceSmdps)
                {
                    if (taskInstance.TaskInstanceAttributeSmdps == null)
                    {
                        return ErrorCode.TaskInstanceAttributeSmdps;
                    }
                }
            }

            return ErrorCode.Success;
        }
    }
}
