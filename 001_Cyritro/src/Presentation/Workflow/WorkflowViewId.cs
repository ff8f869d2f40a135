/*
 * Gives workflow screens local names for ViewConst view ids.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.Workflow
{
    public static class WorkflowViewId
    {
        public const int CurrentRouteView = ViewConst.WorkflowRouteAcceptedAssignedView;
        /// <summary>
        /// RouteSearchResults and RouteSearchView hold the same id.
        /// </summary>
        public const int RouteSearchResults = ViewConst.WorkflowRouteSearchResult;
        public const int RouteSearchView = ViewConst.WorkflowRouteSearchResult;
        /// <summary>
        /// RoutePlanner is the route search view itself, not its results.
        /// </summary>
        public const int RoutePlanner = ViewConst.WorkflowRouteSearch;
        public const int RouteSubscribeConfirmation = ViewConst.RouteSubscribeConfirmation;
        public const int RouteRespondConfirmation = ViewConst.RouteRespondConfirmation;
        public const int RouteFinish = ViewConst.RouteFinish;
        /// <summary>
        /// Both menu views are the workflow stop view.
        /// </summary>
        public const int WorkflowMenuView = ViewConst.StopViewWorkflow;
        public const int WorkflowTasksMenuView = ViewConst.StopViewWorkflow;
    }
}
