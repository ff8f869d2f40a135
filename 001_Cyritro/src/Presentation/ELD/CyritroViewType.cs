/*
 * Lists the ELD screens and menu entries in one enum. Each member holds either a view id from
 * ViewConst or a menu key from MenuKey, so a member cast to int gives that id. Driver and
 * co-driver screens appear as parallel sets of members.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.ELD
{
    public enum CyritroViewType
    {
        Home = ViewConst.Home,
        Login = MenuKey.Login,
        Status = ViewConst.Status,
        Settings = MenuKey.Settings,
        ELD = MenuKey.Eld,
        DVIR_TI = ViewConst.DVIRInspectionList,
        ELDLogin = ViewConst.ELDLogin,
        ELDDriverDetails = ViewConst.ELD_Driver_Details,
        ELDTrailers = ViewConst.ELD_Trailer,
        ELDManifest = ViewConst.ELD_Manifest,
        /// <summary>
        /// A fixed literal, not a ViewConst entry, so it does not change with ViewConst.
        /// </summary>
        ELDVehicleInfo = 407,
        ELDDiagnostic = ViewConst.ELD_Diagnostic,
        ELDChangePIN = ViewConst.ELD_Change_Pin,
        ELDDriverPanel = ViewConst.ELD_Driver_Panel,
        /// <summary>
        /// Also a fixed literal.
        /// </summary>
        ELDDriverInacitvityTimout = 411,
        ELDDriverLogs = ViewConst.ELD_DriverLog_View,
        ELDLogsSummary = ViewConst.ELD_DriverLog_Summary,
        ELDDriverLogsList = ViewConst.ELD_DriverLogsList_View,
        ELDDriverUnidentifiedLogsView = ViewConst.ELD_UnauthorizedDriverLog_View,
        ELDDriverLogItemEdit = ViewConst.ELD_LogItemEdit,
        ELDChangeDriver = ViewConst.ELD_Co_Driver_List,
        ELDCoDriverPanel = ViewConst.ELD_Co_Driver_Panel,
        ELDCoDriverLogin = ViewConst.ELD_Co_Driver_Login,
        ELDCoDriverLogs = ViewConst.ELD_CO_DriverLog_View,
        ELDCoDriverLogsSummary = ViewConst.ELD_CO_DriverLog_Summary,
        ELDCoDriverLogsList = ViewConst.ELD_CO_DriverLogsList_View,
        ELDCoDriverLogItemEdit = ViewConst.ELD_CO_Driver_LogItemEdit,
        /// <summary>
        /// Another fixed literal, like ELDVehicleInfo.
        /// </summary>
        ELDDOTInspection = 441,
        ELDDOTTransferLogs = ViewConst.ELD_Dot_Inspection_Transfer_Logs
    }
}
