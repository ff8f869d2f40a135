/*
 * Holds string keys shared by workflow code as compile-time constants.
 */
namespace Cyritro.Workflow
{
   public class WkfConst
   {
      public const string TaskIndex = "taskIndex";
      public const string TaskIndexByGuid = "taskIndexByGuid";
      public const string EventStatusPopup = "workflowEventStatusPopup";
   }
}
