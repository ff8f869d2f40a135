/*
 * Gives the co-driver list view id the name ELD_DRIVER_LOGOFF.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.ELDDriver
{
    public static class AppViewId
    {
        public const int ELD_DRIVER_LOGOFF = ViewConst.ELD_Co_Driver_List;
    }
}
