/*
 * String keys naming RPM popups, states and settings. Notification has the same value as the key
 * RouteStorage uses for its duplicate-route popup.
 */
namespace Cyritro.Service.RPM
{
    public class RpmConst
    {
        public const string RouteEnabled = "rpm.enabled";
        public const string RouteCancelled = "rpm.route.cancelled";
        public const string RouteConfirmation = "rpm.route.confirmation";
        public const string RouteHeaderResponse = "rpm.route.header.response";
        public const string RouteSearchResponse = "rpm.route.search.response";
        public const string RouteStatusUpdate = "rpm.route.status.update";
        public const string Notification = "rpm.notification";
        public const string RouteSearchEnable = "workflow.route.search.enable";
        public const string WorkflowSetting = "workflow.settings";
    }
}
