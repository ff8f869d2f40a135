/*
 * Names the ELD login, terms and co-driver screens by their ViewConst view ids. Each member has
 * the name of the ViewConst field it copies, so a cast to int gives that view id.
 */
using Cyritro.Views;

namespace Cyritro
{
    public enum eLDView
    {
        ELDLogin = ViewConst.ELDLogin,
        ELDTermsAndConditions = ViewConst.ELDTermsAndConditions,
        ELD_Co_Driver_List = ViewConst.ELD_Co_Driver_List,
        ELD_Co_Driver_Login = ViewConst.ELD_Co_Driver_Login,
        ELD_LogItemEdit = ViewConst.ELD_LogItemEdit,
        ELD_Co_Driver_Panel = ViewConst.ELD_Co_Driver_Panel,
        ELD_CO_DriverLog_View = ViewConst.ELD_CO_DriverLog_View,
        ELD_CO_DriverLog_Summary = ViewConst.ELD_CO_DriverLog_Summary,
        ELD_CO_DriverLogsList_View = ViewConst.ELD_CO_DriverLogsList_View,
        ELD_CO_Driver_LogItemEdit = ViewConst.ELD_CO_Driver_LogItemEdit
    }
}
