/*
 * Dispatches named popup events to actions that the base PopupService resolves by name, and runs
 * them on the UI thread. Both Popup overloads resolve an action, either with no argument or with
 * one typed argument, and log a warning when resolution fails. A resolved action is called
 * directly on the UI thread and posted to it from any other thread. ShowView always posts, then
 * shows the view through IViewManager.
 */
using System;

using Evteza;
using Evteza.Diagnostics;

using Cyritro.RunTime;
using Cyritro.Misc;
using Cyritro.Views;

namespace Cyritro
{
    public class PopupService2 : PopupService, IPopupService, IDisposable
    {
        public void Popup(string name)
        {
            Action action = null;
            try
            {
                // Any exception from resolution is treated like an unknown name and ends in the
                // warning below.
                action = Resolve<Action>(name);
            }
            catch (Exception) { }

            if (action == null)
            {
                Logger.Warn(this, "Unknown popup event: " + name);
            }
            else if (UIThreadRunnable.IsInUIThread)
            {
                action();
            }
            else
            {
                UIThreadRunnable.RunOnUiThread(action);
            }
        }

        public void Popup<T>(string name, T args)
        {
            Action<T> action = null;
            try
            {
                // The action must have been registered as Action<T> for this same T, or resolution
                // fails and the event is reported as unknown.
                action = Resolve<Action<T>>(name);
            }
            catch (Exception) { }

            if (action == null)
            {
                Logger.Warn(this, "Unknown popup event: " + name);
            }
            else if (UIThreadRunnable.IsInUIThread)
            {
                action(args);
            }
            else
            {
                UIThreadRunnable.RunOnUiThread<T>(action, args);
            }
        }

        public override void ShowView(int viewId)
        {
            // Unlike Popup, this always posts, even from the UI thread, and IViewManager is looked
            // up only when the posted work runs.
            UIThreadRunnable.RunOnUiThread(() => ServiceContainer.GetService<IViewManager>().ShowView(viewId));
        }
    }
}
