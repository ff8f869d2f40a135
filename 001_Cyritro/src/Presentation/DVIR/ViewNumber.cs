/*
 * Gives the DVIR screens local names for ViewConst view ids; each constant equals, and follows,
 * the ViewConst value it copies.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.DVIR
{
    public static class ViewNumber
    {
        public const int DVIR_Report_List = ViewConst.DVIRInspectionList;
        public const int DVIR_New_Inspection_Report = ViewConst.DVIRNewReport;
        public const int DVIR_Remarks = ViewConst.DVIRAddComment;
        public const int DVIR_Review_Page = ViewConst.DVIRConfirmation;
        public const int DVIR_Review = ViewConst.DVIROpenReport;
    }
}
