/*
 * Names the manual tasks menu and manual task view ids from ViewConst.
 */
using Cyritro.Views;

namespace Cyritro.Presentation.Workflow
{
    public static class Desktop
    {
        public const int MENU_OTHER_INPUTS = ViewConst.WFManualTasksMenuView;
        public const int MENU_WORKFLOW_OTHER_INPUTS = ViewConst.WFManualTaskView;
    }
}
