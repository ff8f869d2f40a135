/*
 * Names the workflow stop, trip summary and route summary screens by ViewConst ids.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.Workflow
{
    public enum Screen
    {
        WORKFLOW_STOP_VIEW = ViewConst.StopViewWorkflow,
        WORKFLOW_TRIP_SUMMARY = ViewConst.RouteFinish,
        WORKFLOW_ROUTE_SUMMARY = ViewConst.RouteAbandonConfirmation
    }
}
