/*
 * Names app actions by view id or menu key, mixing ViewConst and MenuKey values in one enum.
 */
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public enum MenuAction
    {
        Main = ViewConst.Home,
        Inbox = ViewConst.Inbox,
        MessageReading = ViewConst.Reading,
        MapView = MenuKey.WhereTo,
        RouteSearch = MenuKey.Navigation,
        OptRouteList = ViewConst.WorkflowRouteAcceptedAssignedView,
        TrackingView = ViewConst.Tracking,
        LogsView = ViewConst.Logs,
        ListDashboardSettings = ViewConst.EMSDashboardLayout,
        PlacePicked = ViewConst.Maps,
        /// <summary>
        /// AppLock maps to ViewConst.None rather than to a screen of its own.
        /// </summary>
        AppLock = ViewConst.None,
        DriverTimeSettings = ViewConst.WorkingTime
    }
}
