/*
 * Collects view ids used by services: settings, the RPM route screens and the workflow route
 * screens. Each is copied from ViewConst, so it follows that value.
 */
using Cyritro.Views;

namespace Cyritro.Service
{
    public static class ViewIds
    {
        public const int SETTING = ViewConst.Settings;

        /// <summary>
        /// RPM route flow: request, confirmation, safety device, stops, payload, completion,
        /// management, summary and start.
        /// </summary>
        public const int RouteRequest = ViewConst.RPMRequest;
        public const int RouteConfirm = ViewConst.RPMRequestConfirmation;
        public const int SafetyDeviceConfirm = ViewConst.RPMSafetyDevice;
        public const int RouteStop = ViewConst.RPMStopView;
        public const int RoutePayloadState = ViewConst.RPMPayloadView;
        public const int RouteMultiStop = ViewConst.RPMMultiTaskView;
        public const int RouteComplete = ViewConst.RPMRouteCompleteView;
        public const int RpmManage = ViewConst.RPMManageRouteView;
        public const int RouteSummary = ViewConst.RPMRouteSummaryView;
        public const int StartRouteIntro = ViewConst.RPMStartViewGenEd;

        /// <summary>
        /// Workflow route screens. These read the same ViewConst fields as WorkflowViewId and
        /// RpmViews, so their values match.
        /// </summary>
        public const int RouteRequestWorkflow = ViewConst.WorkflowRouteAcceptedAssignedView;
        public const int RouteSearchResult = ViewConst.WorkflowRouteSearchResult;
        public const int RouteGotoAssign = ViewConst.RouteSubscribeConfirmation;
        /// <summary>
        /// RouteGotoStop reads RouteRespondConfirmation and RouteGotoAbandon reads
        /// RouteDeclineConfirmation; RouteAbandon is the abandon confirmation.
        /// </summary>
        public const int RouteGotoStop = ViewConst.RouteRespondConfirmation;
        public const int RouteGotoAbandon = ViewConst.RouteDeclineConfirmation;
        public const int RouteAbandon = ViewConst.RouteAbandonConfirmation;
        public const int RouteFinish = ViewConst.RouteFinish;
        public const int StartRouteIntroWorkflow = ViewConst.WorkflowStartRoute;
        public const int StopViewWorkflow = ViewConst.StopViewWorkflow;
        public const int ManualTaskMenu = ViewConst.WFManualTasksMenuView;
        public const int ManualTaskView = ViewConst.WFManualTaskView;
        public const int RouteActivate = ViewConst.WorkflowActivateRoute;
    }
}
