/*
 * Names the runtime's main screens by ViewConst ids.
 */
using Cyritro.Views;

namespace Cyritro.RunTime
{
    public enum CyritroView
    {
        MainView = ViewConst.Home,
        /// <summary>
        /// One above the tracking id, so TrackingView differs from GpsView.
        /// </summary>
        TrackingView = ViewConst.Tracking + 1,
        AboutView = ViewConst.About,
        SettingView = ViewConst.Settings,
        LogView = ViewConst.Logs,
        GpsView = ViewConst.Tracking,
        TermsView = ViewConst.TermsAndConditions,
        PermissionsView = ViewConst.Permissions
    }
}
