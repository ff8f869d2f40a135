using System;

namespace Evteza
{
    /// <summary>
    /// Registry of named popup actions. Adding under a name already holding an action of the same
    /// type chains the two; another type replaces it. The subclass raises them and shows views.
    /// </summary>
    public abstract class PopupService : IDisposable
    {
        private readonly SafeDictionary<string, Delegate> actions = new SafeDictionary<string, Delegate>();

        public void Add<T>(string name, Action<T> action)
        {
            AddDelegate(name, action);
        }

        public void Add(string name, Action action)
        {
            AddDelegate(name, action);
        }

        private void AddDelegate(string name, Delegate action)
        {
            lock (actions)
            {
                var old = actions[name];
                actions[name] = (old != null && old.GetType() == action.GetType()) ? Delegate.Combine(old, action) : action;
            }
        }

        public bool Remove(string name)
        {
            lock (actions)
                return actions.Remove(name);
        }

        /// <summary>
        /// The action registered under the name, or null when there is none of that type.
        /// </summary>
        protected T Resolve<T>(string name) where T : class
        {
            lock (actions)
                return actions[name] as T;
        }

        public abstract void ShowView(int viewId);

        public virtual void Dispose()
        {
            lock (actions)
                actions.Clear();
        }
    }
}
