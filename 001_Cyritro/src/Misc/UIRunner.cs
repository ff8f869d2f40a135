/*
 * Rejects a null action, then runs the action on the UI thread through UIThreadRunnable.
 */
using Evteza;
using System;

namespace Cyritro.Misc
{
    public class UIRunner : IUIRunner
    {
        public void Run(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(UIRunner));

            UIThreadRunnable.RunOnUiThread(action);
        }
    }
}
