/*
 * Names the EMS dashboard, trip report, settings, layout and diagnostics screens by ViewConst view
 * ids.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.EMS
{
    public enum EmsViewIds
    {
        EMSDashboardId = ViewConst.EMS,
        TripReportId = ViewConst.EMSTripReport,
        SettingsId = ViewConst.EMSSettings,
        DashboardLayoutId = ViewConst.EMSDashboardLayout,
        EmsDiagnosticId = ViewConst.EMSDiagnostics
    }
}
