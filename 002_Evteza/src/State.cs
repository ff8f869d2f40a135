using System;
using System.Collections.Generic;

namespace Evteza
{
    /// <summary>
    /// A shared value that tells its listeners when it changes.
    /// </summary>
    public class State<T>
    {
        protected T state;

        public event Action<T> StateChanged;

        public State()
        {
        }

        public State(T value)
        {
            state = value;
        }

        public string Name { get; set; }

        public T Value
        {
            get { return state; }
            set { SetValue(value, true); }
        }

        /// <summary>
        /// Listeners hear of the value only when it differs from the one held and raiseSignal is
        /// set.
        /// </summary>
        public void SetValue(T value, bool raiseSignal = true)
        {
            var changed = !EqualityComparer<T>.Default.Equals(state, value);
            state = value;
            if (raiseSignal && changed && StateChanged != null)
                StateChanged(value);
        }

        public override string ToString()
        {
            return Convert.ToString(state);
        }
    }

    public class BoolState : State<bool>
    {
        public BoolState() { }

        public BoolState(bool value) : base(value) { }
    }

    public class IntState : State<int>
    {
        public IntState() { }

        public IntState(int value) : base(value) { }
    }

    public class StringState : State<string>
    {
        public StringState() { }

        public StringState(string value) : base(value) { }
    }

    /// <summary>
    /// States shared by key. The first Find of a key creates its state.
    /// </summary>
    public class StateService
    {
        public static readonly StateService This = new StateService();

        private readonly Dictionary<string, object> states = new Dictionary<string, object>();

        private StateService()
        {
        }

        public T Find<T>(string key) where T : class, new()
        {
            lock (states)
            {
                object state;
                if (!states.TryGetValue(key, out state))
                {
                    state = new T();
                    states[key] = state;
                }
                return (T)state;
            }
        }
    }
}
