/*
 * Names RPM route screens by workflow view ids from ViewConst.
 */
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public enum RpmViews
    {
        RouteRequest = ViewConst.WorkflowRouteAcceptedAssignedView,
        RouteSearch = ViewConst.WorkflowRouteSearchResult,
        RouteNew = ViewConst.RouteRespondConfirmation,
        /// <summary>
        /// RouteResponse and RouteStart share one value, so either name gives the same view id.
        /// </summary>
        RouteResponse = ViewConst.WorkflowStartRoute,
        RouteAccepted = ViewConst.RouteDeclineConfirmation,
        RouteStart = ViewConst.WorkflowStartRoute,
        RouteActivate = ViewConst.WorkflowActivateRoute
    }
}
