/*
 * Repeating timer on the main looper. Setting Start to true posts a run after Mills milliseconds,
 * and each run posts the next one while Start stays true. Setting Start to false removes the
 * pending run.
 */
using System;
using Android.OS;
using Java.Lang;

namespace Cyritro.Views
{
    public class UITimer : IDisposable
    {
        private Handler handler;
        private Runnable runnable;
        private int mills;
        private Action action;
        private bool start;

        public int Mills { get => mills; set => mills = value; }
        public Action Action { get => action; set => action = value; }

        public UITimer(int period, Action action = null)
        {
            handler = new Handler(Looper.MainLooper);

            // period is in seconds, while Mills is in milliseconds; for example, period 2 gives
            // 2000. Setting Mills directly skips this conversion.
            this.mills = period * 1000; // MS
            this.action = action;

            runnable = new Runnable(Run);
        }

        public bool Start
        {
            get => start;
            set
            {
                if (this.start == value)
                    return;

                this.start = value;

                if (this.start)
                {
                    handler.PostDelayed(runnable, this.mills);
                }
                else
                {
                    handler.RemoveCallbacks(runnable);
                }
            }
        }

        /// <summary>
        /// An exception from the action is swallowed so later runs still happen. The next run is
        /// posted after the action finishes, so each interval is counted from the end of the
        /// previous run.
        /// </summary>
        private void Run()
        {
            try
            {
                this.OnAction();
            }
            catch (System.Exception)
            {
                // ignore, so we can continue running
            }

            if (this.start)
            {
                handler.PostDelayed(runnable, this.mills);
            }
        }

        protected virtual void OnAction()
        {
            this.action?.Invoke();
        }

        public void Dispose()
        {
            if (runnable != null)
            {
                runnable.Dispose();
                runnable = null;
            }
        }
    }
}
