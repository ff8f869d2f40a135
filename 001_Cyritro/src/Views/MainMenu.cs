/*
 * Names the main menu view, the DVIR category and screens, and the EMS trip report by their ids.
 */
namespace Cyritro.Views
{
    public static class MainMenu
    {
        public const int MAIN_MENU_VIEW = ViewConst.Home;
        /// <summary>
        /// The only member taken from MenuKey rather than ViewConst.
        /// </summary>
        public const int DVIR_CATEGORY = MenuKey.DVIR;
        public const int DVIR_INSPECTION_REPORT_LIST_VIEW = ViewConst.DVIRInspectionList;
        public const int DVIR_NEW_INSPECTION_REPORT_LIST_VIEW = ViewConst.DVIRNewReport;
        public const int DVIR_REMARKS = ViewConst.DVIRAddComment;
        public const int DVIR_CONFIRMATION = ViewConst.DVIRConfirmation;
        public const int DVIR_REVIEW = ViewConst.DVIROpenReport;
        public const int EMS_TRIP_REPORT = ViewConst.EMSTripReport;
    }
}
