/*
 * Connects the workflow plugin's menu buttons and server messages to the UI. The constructor
 * registers handlers with the popup service, keyed by message-type strings, and subscribes to
 * login and driver-name state; nothing reacts until it has run. Each handler writes incoming data
 * into the plugin's shared WorkflowService and then shows a numbered view, a bar toast, a dialog
 * or a broadcast. Later handlers read what earlier ones stored: the fleet settings decide
 * auto-accept behaviour, and the route headers supply names for toasts.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Cyritro.Service.Workflow.Data;
using Cyritro.UI.Extensions;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Cyritro.Workflow;
using Cyritro.Theme;
using Cyritro.Presentation.Common;

namespace Cyritro.Presentation.Workflow
{
    public class WorkflowMenu
    {
		public IPopupService PopupService { get; private set; }
		/// <summary>
		/// Raised only by OnErrorResponseCode, with the server response as sender. They are static,
		/// so subscribers need no reference to this instance.
		/// </summary>
		public static event EventHandler NoRoutesFound;
		public static event EventHandler ErrorResponseSmdp;
		IViewManager viewManager;
        const string TAG = "WorkflowMenu";

		/// <summary>
		/// Looked up once by key when the instance is created. The dismiss callback of the
		/// cancelled/reassigned dialog flips it rather than setting it, so its value differs after
		/// every dismissal made while view 331 is showing.
		/// </summary>
		Evteza.BoolState RouteMessage = Evteza.StateService.This.Find<Evteza.BoolState>("workflow.route.message");

		readonly MenuItem rpmButton; 
        readonly MenuItem rpm20Button;
		Presentation.RPM.RpmPlugin rpmPlugin;

		const int RpmActive = 1;
        const int RpmRequest = 2;
        const int RpmManage = 3;

        public WorkflowMenu(Presentation.RPM.RpmPlugin rpmPlugin) 
        {
            this.rpmPlugin = rpmPlugin;
            rpmButton = rpmPlugin.rpmButton;
            // Plain assignment replaces any click handler already on the button. Both buttons
            // share OnClick.
            rpmButton.Click = OnClick;

            rpm20Button = rpmPlugin.rpm20Button;
            rpm20Button.Click = OnClick;

            viewManager = ServiceContainer.GetService<IViewManager>();

            PopupService = ServiceContainer.GetService<IPopupService>();
			// The popup service dispatches by these key strings, so each key must match exactly
			// what the sender uses.
			PopupService.Add<ResponseSmdp>(ResponseCodeSmdp.Error.ToString(), OnErrorResponseCode);
			PopupService.Add<string>("ERROR", OnErrorMessage);
			PopupService.Add<WorkflowSettingResponseSmdp>(MessageTypeSmdp.WorkflowSetting.ToString(), OnWorkflowSettingsResponse);
            PopupService.Add<WorkflowInstanceResponseSmdp>(MessageTypeSmdp.WorkflowInstance.ToString(), OnWorkflowInstanceResponse);
            PopupService.Add<WorkflowOwnerSettingResponseSmdp>(MessageTypeSmdp.WorkflowOwnerSetting.ToString(), WorkflowFleetSettingUpdate);
            // route status
            PopupService.Add<RouteStatusUpdateResponseSmdp>(MessageTypeSmdp.RouteStatusUpdate.ToString(), OnRpmRouteStausUpdateResponse);
            // This key is the request class's type name, not a MessageTypeSmdp value.
            PopupService.Add<RouteStatusUpdateRequestSmdp>(typeof(RouteStatusUpdateRequestSmdp).Name, OnRpmRouteStausUpdateRequest);
            PopupService.Add<RouteSearchResponseSmdp>(MessageTypeSmdp.RouteSearch.ToString(), OnRpmRouteSearch);
            // assigned, cancelled and reassigned routes
            PopupService.Add<WorkflowRouteAssignmentSmdp>(MessageTypeSmdp.RouteAssignment.ToString(), OnRouteAssignment);
            PopupService.Add<WorkflowRouteAssignmentSmdp>(MessageTypeSmdp.RouteCanceled.ToString(), OnRouteCancel);
            // Unassignment reuses the cancel handler, so an unassigned route goes into the same
            // cancel list as a cancelled one.
            PopupService.Add<WorkflowRouteAssignmentSmdp>(MessageTypeSmdp.RouteUnAssignment.ToString(), OnRouteCancel);
            // local popups
            PopupService.Add<EventStatus>("workflowEventStatusPopup", OnEventStatusChanged);

            // hook up to change event of login
			rpmPlugin.WorkflowService.LoginState.StateChanged += OnLoginStateChanged;
			// Both subscriptions lead to HandleLoginChange, so view 331 appears whichever of the
			// two values becomes valid last.
			rpmPlugin.WorkflowService.DriverNameState.StateChanged += OnDriverNameStateChanged;
            Logger.Debug(this, "RPM: AfterStart() -- set SideMenu true");
        }

        void DebugToast(string message)
        {
            Toast.MakeText((Context)(this.viewManager as ViewManager).Owner, message, ToastLength.Long).Show();
        }

        void OnClick(int key, object context)
        {
            // Only key 7 does anything. Any other key from either button is ignored.
            switch (key)
            {
                case 7:
                    this.viewManager.ShowView(331);
                    break;
            }
        }

		/// <summary>
		/// Shows nothing itself. It broadcasts the "rpm.auto.close" action with the view id as the
		/// "id" extra, and the receiver of that action does the showing. The default of -1 is sent
		/// as is.
		/// </summary>
		void ShowViewWithDelayedClose(int viewId = -1)
		{
			Intent intent = new Intent("rpm.auto.close");
			intent.PutExtra("id", viewId);
			rpmPlugin.application.SendBroadcast(intent);
		}

        void OnDriverNameStateChanged(string obj)
        {
            HandleLoginChange();
        }

		void OnLoginStateChanged(bool state)
		{
            HandleLoginChange();
		}

        void HandleLoginChange()
        {
			WorkflowService wf = rpmPlugin.WorkflowService;
			// Both conditions must hold. With login true but an empty driver name, nothing happens
			// until the name arrives; then the name change re-enters here and shows the view. No
			// view is hidden when either condition becomes false.
			if (wf.LoginState.Value && !string.IsNullOrEmpty(wf.DriverName))
			{
				Logger.Debug(TAG, "showing 2x..");
				UIThreadRunnable.RunOnUiThread(() => 
				{
					this.viewManager.ShowView(331); 
				});
			}
        }

        /// <summary>
        /// Handles the events when the web service 
        /// sends down the work flow settings
        /// 
        /// Types of responses that are handled for this event.
        /// 1. Response to Activation Request
        /// 2. Response to Workflow Settings changed by the server administrators.
        /// <see cref="Cyritro.Service.Workflow.Data.WorkflowSettingResponseSmdp"/>
        /// </summary>
        /// <param name="settingsResponse">Settings response.</param>
        void OnWorkflowSettingsResponse(WorkflowSettingResponseSmdp settingsResponse)
        {
			// Settings arriving without UpdateWorkflowDefinition set are dropped entirely.
			if (settingsResponse.UpdateWorkflowDefinition) rpmPlugin.WorkflowService.SetActivationResponse(settingsResponse.Workflow);
        }



        /// <summary>
        /// Ons the RPM workflow response. This function is only called when new Routes are returned
        /// as part of a mass update such as Request Details or GetActiveRoutes.
        /// </summary>
        /// <param name="instanceResponse">Instance response.</param>
        void OnWorkflowInstanceResponse(WorkflowInstanceResponseSmdp instanceResponse)
        {
			RouteInstanceSmdp active = instanceResponse.RouteInstance;

            // ReportError returns true only on failure, so view 331 is shown after the error
            // toast, not after a successful start.
            ErrorCode error = rpmPlugin.WorkflowService.ValidateAndStart(active);
            if(ReportError(error))
            {
                viewManager.ShowView(331);
            }

        }

        bool ReportError(ErrorCode error)
        {
            // None and Success both count as success. Any other code is logged and shown as a
            // toast. For an error whose numeric value is 4, the message is the no-routes text, a
            // space, then 4.
            switch (error)
            {
                // no error
                case ErrorCode.None:
                case ErrorCode.Success:
                    return false;
            }
            string message = Application.Context.GetString(Resource.String.rpm_no_routes_available);
            message = string.Format("{0} {1}", message, (int)error);

            Logger.Error(this, message);
            OnErrorMessage(message);
            return true;
        }

        /// <summary>
        /// Workflows the fleet setting update.
        /// </summary>
        /// <param name="response">Response.</param>
        void WorkflowFleetSettingUpdate(WorkflowOwnerSettingResponseSmdp response)
        {
            Logger.Debug(this, "WorkflowFleetSettingUpdate: " +
                response.AssignmentType + ", " +
                response.DetectionOption);
            // Fleet is updated in place. OnRouteAssignment and the ApDenied branch read
            // RouteAutoAccept from it later, so a new value affects only messages handled after
            // this one.
            WorkflowFleetSettings settings = rpmPlugin.WorkflowService.Fleet;
            settings.RouteSubscribeEnabled = response.AssignmentType;
            settings.StopDetectionOption = response.DetectionOption;
            settings.RouteAutoAccept= response.AutomaticallyAccepted;
        }
        /// <summary>
        /// Ons the RPM delete response.
        /// </summary>
        void OnRouteCancel(WorkflowRouteAssignmentSmdp cancelResponse)
        {
			var wf = rpmPlugin.WorkflowService;
			// The badge broadcast follows the list update, so listeners see the new list.
			wf.SetCancelRoutesList( cancelResponse.Routes );
            UpdateBadgeCount();
        }

        /// <summary>
        /// Ons the RPM assignment response.
        /// </summary>
        /// <param name="assignmentResponse">Assignment response.</param>
        void OnRouteAssignment(WorkflowRouteAssignmentSmdp assignmentResponse)
        {
			var wf = rpmPlugin.WorkflowService;
			wf.SetAssignedRouteList(assignmentResponse.Routes);
            // With auto-accept on, the routes just stored as assigned are also marked accepted, as
            // a List copy of the same routes.
            if(wf.Fleet.RouteAutoAccept)
            {
				wf.SetAcceptedRoutes( assignmentResponse.Routes.ToList());
            }

            UpdateBadgeCount();
        }

        /// <summary>
        /// Ons the RPM route search.
        /// </summary>
        /// <param name="searchResponse">Search response.</param>
        void OnRpmRouteSearch(RouteSearchResponseSmdp searchResponse)
        {
            // The response is stored on the service before the broadcast so the view opened for id
            // 332 can read it.
            rpmPlugin.WorkflowService.RouteSearchResponse = searchResponse;
            ShowViewWithDelayedClose(332);
        }

		void OnRpmRouteStausUpdateRequest(RouteStatusUpdateRequestSmdp statusUpdateRequest)
		{
			Guid id = statusUpdateRequest.RouteInstanceID;                          // instance of route
			EventStatus status = statusUpdateRequest.EventStatus;                    // new status
			int barColor = 0;
			int stringTitleId = -1;
			int stringId = -1;
			// The "_title" resource goes into stringId and the "_message" resource into
			// stringTitleId. Both calls below pass them in swapped order, so the message text
			// becomes content and the title text becomes the title. Statuses that fall to default
			// keep both ids at -1 and get green.
			switch (status)
			{
				case EventStatus.RouteStarted:
					stringId = Resource.String.rpm_status_enroute_title;
					stringTitleId = Resource.String.rpm_status_enroute_message;
					barColor = Resource.Color.RPM_COLOR_BLUE;
					break;
				case EventStatus.RouteRejected:
					stringId = Resource.String.rpm_status_denied_title;
					stringTitleId = Resource.String.rpm_status_denied_message;
					barColor = Resource.Color.RPM_COLOR_BLUE;
					break;
				case EventStatus.ApRequested:
					stringId = Resource.String.rpm_status_apRequested_title;
					stringTitleId = Resource.String.rpm_status_apRequested_message;
					break;
				case EventStatus.RouteUnAssigned:
					stringId = Resource.String.rpm_status_reassigned_title;
					stringTitleId = Resource.String.rpm_status_reassigned_message;
					break;
				case EventStatus.RouteCanceled:
					return;			// no toast if canceled
				default:
					barColor = Resource.Color.RPM_COLOR_GREEN;
					break;
			}

			// ApRequested and RouteUnAssigned open a dialog instead of a toast, so their unset bar
			// colour is never used.
			switch (status)
			{
				case EventStatus.ApRequested:
				case EventStatus.RouteUnAssigned:
					ShowCancelledReassignedRouteDialog(stringId, stringTitleId);
					break;
				default:
					var wfService = rpmPlugin.WorkflowService;
					try
					{
						// If the header is missing or not a RouteHeaderSmdp, reading CompositeId
						// throws. The catch logs it and no toast appears. Unlike the response
						// handler, this path never records the status.
						var route = wfService.GetRouteHeader(id) as RouteHeaderSmdp;
						var routeName = route.CompositeId;
						DisplayToast(status, barColor, stringTitleId, stringId, routeName);
					}catch(Exception x)
					{
						Logger.Error(this, x);
					}
					break;
			}
		}



		/// <summary>
		/// Ons the RPM route status update.
		/// </summary>
		/// <param name="statusUpdateResponse">Status update response.</param>
		void OnRpmRouteStausUpdateResponse(RouteStatusUpdateResponseSmdp statusUpdateResponse)
        {
          Guid id = statusUpdateResponse.RouteInstanceID;                          // instance of route
            EventStatus status = statusUpdateResponse.EventStatus;                    // new status
            // Unlike the request handler, this handler records the new status with SetRouteStatus.
            // Green is the default for any status the switch does not list.
            int barColor = Resource.Color.RPM_COLOR_GREEN;
            int stringTitleId = -1;
            int stringId = -1;
            bool ignoreMessage = false;
            var wfService = rpmPlugin.WorkflowService;
            switch(status)
            {
                case EventStatus.ApApproved:
                    // Only the title id is set. DisplayToast therefore takes this resource as
                    // content, and the title falls back to the status name, "ApApproved".
                    stringTitleId = Resource.String.rpm_status_apApproved_title;
                    barColor = Resource.Color.RPM_COLOR_YELLOW;
                    break;
                case EventStatus.ApDenied:
                    // With auto-accept on, a denial is dropped before SetRouteStatus, so the
                    // service keeps its previous status for the route.
                    if (wfService.Fleet.RouteAutoAccept)
                    {
                        return;
                    }
                    stringTitleId = Resource.String.rpm_status_apDenied_message;
                    stringId = Resource.String.rpm_status_apDenied_title;
                    barColor = Resource.Color.RPM_COLOR_YELLOW;
                    break;

                case EventStatus.RouteStarted:
                    // ignore enroute
                case EventStatus.RouteRejected:
                // ignore denied
                case EventStatus.ApRequested:
                // ignore approval requested
                case EventStatus.RouteCanceled:
                case EventStatus.RouteUnAssigned:
                case EventStatus.Reasigned:
                    // Listed statuses show no toast, but execution still reaches SetRouteStatus
                    // below.
                    ignoreMessage = true;
                    break;
            }

            if (!ignoreMessage)
            {
                var route = wfService.GetRouteHeader(id) as RouteHeaderSmdp;
                if(route == null)
                {
                    // The resource text, the numeric UnknownRoute code and the GUID are joined
                    // with no separators. The early return also skips SetRouteStatus.
                    OnErrorMessage(Application.Context.GetString(Resource.String.rpm_no_routes_available) + (int)ErrorCode.UnknownRoute + id.ToString());
                    return;
                }
                var routeName = route.CompositeId;
                DisplayToast(status, barColor, stringTitleId, stringId, routeName);
            }

            // Reached only when neither return above fired, so the status is stored after any
            // toast is queued.
            wfService.SetRouteStatus(id, status);
        }

        /// <summary>
        /// Parameter order is (stringId, stringTitleId): stringId selects the content and
        /// stringTitleId the title. The route name is wrapped in bold tags before formatting.
        /// </summary>
        void DisplayToast(object status, int barColor, int stringId, int stringTitleId, object routeName)
		{
			routeName = String.Format("<b>{0}</b>", routeName);
			// When no id is given, content becomes "<status> : {0}". A status X and route R then
			// yield title "X" and content "X : <b>R</b>". Resource strings are used as format
			// strings, so they need a {0} placeholder for the name to appear. Any other brace
			// placeholder makes String.Format throw FormatException.
			string content = stringId == -1 ? status.ToString() + " : {0}" : Application.Context.Resources.GetString(stringId);
			string title = stringTitleId == -1 ? status.ToString() : Application.Context.Resources.GetString(stringTitleId);
			content = String.Format(content, routeName);
			BarToast toast = new Cyritro.Presentation.Common.BarToast(rpmPlugin.application);
			UIThreadRunnable.RunOnUiThread(() =>
			{
				toast.ShowToast(rpmPlugin.application, content, title, barColor, ToastLength.Long).Show();
			});
		}

        /// <summary>
        /// Handles all workflow error messages. Displays a bar toast with the error message.
        /// </summary>
        /// <param name="errorMessage">Error message.</param>
		void OnErrorMessage(string errorMessage)
		{
			// The toast object is built on the calling thread, and only ShowToast runs on the UI
			// thread.
			BarToast toast = new Cyritro.Presentation.Common.BarToast(rpmPlugin.application);
			UIThreadRunnable.RunOnUiThread(() =>
			{
				// The fixed server-error string goes where DisplayToast passes content, and
				// errorMessage goes where it passes the title.
				toast.ShowToast(rpmPlugin.application, Application.Context.GetString(Resource.String.rpm_server_error), errorMessage, Resource.Color.RPM_COLOR_BLUE, ToastLength.Long).Show();
			});
		}

        /// <summary>
        /// Ons the RPM server response error code messages.
        /// </summary>
        /// <param name="response">Response.</param>
        void OnErrorResponseCode(ResponseSmdp response)
        {
			// RouteNotFound only raises NoRoutesFound, with no toast. Every other error code
			// raises ErrorResponseSmdp and then shows a red toast with the response and error
			// codes.
			if (response.ErrorCode == ErrorCodeSmdp.RouteNotFound)
			{
				if (NoRoutesFound != null) NoRoutesFound(response, EventArgs.Empty);
			}
			else
			{
				if (ErrorResponseSmdp != null) ErrorResponseSmdp(response, EventArgs.Empty);

				BarToast toast = new Cyritro.Presentation.Common.BarToast(rpmPlugin.application);
				UIThreadRunnable.RunOnUiThread(() =>
				{
					string content = string.Format("Server Response: {0}\nErrorCode: {1}", response.ResponseCode.ToString(), response.ErrorCode.ToString());
					toast.ShowToast(rpmPlugin.application, content, Resource.Color.RPM_COLOR_RED, ToastLength.Long).Show();
				});
			}
        }

        void ShowCancelledReassignedRouteDialog(int titleId, int contentId)
        {
			// The name comes from the service's RouteNameCanceled, not from the triggering
			// request, so it must already be set when this runs.
			string routeName = rpmPlugin.WorkflowService.RouteNameCanceled;
            string text = Application.Context.Resources.GetString(Resource.String.ok);
            List<string> buttons = new List<string>() { text };
            string title = Application.Context.Resources.GetString(titleId);
            string content = Application.Context.Resources.GetString(contentId);        // route cancelled or reassigned
            new CommonDialog(title, buttons)
                .AddContent(String.Format(content, routeName), false, -1)
                .SetTitleBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogHeaderBackground)
                .SetBackgroundColor(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetBottomBarBackground(ThemeUtils.This.ColorTable.WorkflowDialogBackground)
                .SetContentColor(Android.Graphics.Color.Black)
                .ShowDialog((DialogResult r) =>
                {
                    // Any dialog result leads here. If view 331 is already showing, flipping
                    // RouteMessage is the only signal the view gets; otherwise view 331 is shown.
                    if (viewManager.ViewId == 331)
                    {
                        RouteMessage.Value = !RouteMessage.Value;
                    }
                    else
                        this.viewManager.ShowView(331);
                });
        }


		/// <summary>
		/// Called from Service to change state/view
		/// </summary>
		/// <param name="eventStatus"></param>
		void OnEventStatusChanged(EventStatus eventStatus)
		{
			WorkflowRoute route = rpmPlugin.WorkflowService.ActiveRoute;
			// Status changes are ignored while there is no active route, including RouteCanceled.
			if (route == null) return;
			int viewId = -1;
			switch (eventStatus)
			{
				case EventStatus.RouteCanceled:
					// Cancellation shows view 339 without arguments and skips the task lookup
					// below.
					this.viewManager.ShowView(339);
					return;

				case EventStatus.StopArrivalManual:
				case EventStatus.AvailableToLoad:
				case EventStatus.Loading:
				case EventStatus.LoadCompleted:
				case EventStatus.AvailableToUnload:
				case EventStatus.Unloading:
				case EventStatus.UnloadCompleted:
				case EventStatus.WorkCompleted:
					viewId = 340;
					break;
			}

			if (viewId == -1)
			{
				// Statuses without a planned view are only logged, and no view changes.
				Logger.Error(this, $"No UI View planned for this EventStatus {eventStatus}");
			}
			else
			{
				Guid taskGuid = route.GetStopTaskId(eventStatus);
				Bundle args = new Bundle();
				// The "B" format writes the GUID in braces, for example
				// {00000000-0000-0000-0000-000000000000}. The view must read the "taskIndexByGuid"
				// key and parse that format.
				args.PutString("taskIndexByGuid", taskGuid.ToString("B"));
				this.viewManager.ShowView(viewId, args);
			}
		}

        void UpdateBadgeCount()
        {
            // Called after the assigned or cancelled route lists change, so listeners on this
            // action can refresh their counts.
            rpmPlugin.application.SendBroadcast("notify.adapter.data.changed");

        }

		

	}
}
