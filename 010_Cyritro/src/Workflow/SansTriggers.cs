/*
 * Checks that every stop and task in a stored route instance refers to a task defined in its
 * workflow. The check runs once in the constructor and the result is exposed as Valid. An instance
 * with no stops counts as valid.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Cyritro.Service.Workflow.Data;
using Evteza.Diagnostics;

namespace Cyritro.Workflow
{
   /// <summary>
   /// Workaround for not knowing if all events have a 
   /// corresponding trigger in the stored workflow
   /// </summary>
   public class SansTriggers
   {
      List<WorkflowTask> workflowTasks;
      RouteInstanceSmdp routeInstance;

      public bool Valid { get; private set; }

      public SansTriggers(Service.Workflow.Data.Workflow workflow, RouteInstanceSmdp routeInstance)
      {
         this.workflowTasks = workflow.WorkflowTasks;
         this.routeInstance = routeInstance;
         Valid = Validate();
      }

      bool Validate()
      {
         foreach (var stopInstance in routeInstance.StopInstanceSmdps)
         {
            // Each stop is checked before its tasks, and the first unmatched ID ends the scan.
            if (MatchTask(stopInstance.TaskID) == null)
               return false;

            foreach (var taskInstance in stopInstance.TaskInstanceSmdps)
            {
               if (MatchTask(taskInstance.TaskID) == null)
                  return false;
            }
         }
         return true;
      }

      WorkflowTask MatchTask(Guid id)
      {
         // An empty ID fails the match without being logged, so it makes the instance invalid with
         // no error entry.
         if (Guid.Empty == id)
            return null;

         var match = workflowTasks.FirstOrDefault(x => x.TaskID == id);

         if (match == null)
            Logger.Error(this, string.Format("No WorkflowTask TaskID exists for {0}.", id.ToString("N")));

         return match;
      }
   }
}
