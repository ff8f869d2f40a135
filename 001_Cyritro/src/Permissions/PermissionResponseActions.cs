/*
 * Queues callbacks for the granted and denied outcomes of a permission request and runs one queue
 * when the outcome is known.
 */
using Evteza.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Permissions
{
    public class PermissionResponseActions
    {
        private readonly Queue<Action> grantedActions = new Queue<Action>();
        private readonly Queue<Action> deniedActions = new Queue<Action>();

        public PermissionResponseActions(Action granted, Action denied)
        {
            AddActions(granted, denied);
        }

        public void AddActions(Action granted, Action denied)
        {
            // Null actions are skipped, so the queues hold only callable entries.
            if (granted != null)
                grantedActions.Enqueue(granted);
            if (denied != null)
                deniedActions.Enqueue(denied);
        }

        public void ExecuteGranted()
        {
            ExecuteActions(grantedActions);
        }

        public void ExecuteDenied()
        {
            ExecuteActions(deniedActions);
        }

        /// <summary>
        /// Each action is dequeued before it runs, so every callback runs at most once and the
        /// queue ends empty. An exception is logged and the remaining actions still run, including
        /// any enqueued during the loop.
        /// </summary>
        private void ExecuteActions(Queue<Action> actions)
        {
            while (actions.Any())
            {
                try
                {
                    actions.Dequeue()();
                }
                catch (Exception ex)
                {
                    Logger.Warn(this, ex);
                }
            }
        }
    }
}
