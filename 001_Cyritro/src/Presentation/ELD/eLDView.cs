using Cyritro.Views;

namespace Cyritro
{
    public enum eLDView
    {
        LoginView = ViewConst.ELDLogin,
        ELDFirstDriver = ViewConst.ELDTermsAndConditions,
        DataProtection = ViewConst.ELDTermsAndConditions,
        VehicleSelection = ViewConst.ELD_Co_Driver_List,
        CreditSelection = ViewConst.ELD_Co_Driver_Login,
        DriverSigning = ViewConst.ELD_LogItemEdit,
        DriverVehicleSelection = ViewConst.ELD_Co_Driver_Panel,
        HomeView = ViewConst.ELD_CO_DriverLog_View,
        DriverSelection = ViewConst.ELD_CO_DriverLog_Summary,
        DriverVehicleViewLog = ViewConst.ELD_CO_DriverLogsList_View,
        AddLogView = ViewConst.ELD_CO_Driver_LogItemEdit
    }
}
