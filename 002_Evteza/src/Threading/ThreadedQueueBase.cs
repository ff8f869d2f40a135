using System;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Evteza.RunTime;

namespace Evteza.Threading
{
    /// <summary>
    /// Queue whose items go to a delegate instead of a ProcessItem override in a subclass.
    /// </summary>
    public class ThreadedQueue<T>:ThreadedQueueBase<T>
    {
        public Action<T> ProcessItemAction { get; set; }
        public ThreadedQueue() : this(null, ThreadPriority.Normal, null) { }
        public ThreadedQueue(Action<T> processItemAction) : this(null, ThreadPriority.Normal, processItemAction) { }
        public ThreadedQueue(string name,Action<T> processItemAction) : this(name, ThreadPriority.Normal, processItemAction) { }
        public ThreadedQueue(string name, ThreadPriority priority, Action<T> processItemAction):this(name,priority,false,processItemAction){}
        public ThreadedQueue(string name, ThreadPriority priority, bool isBackground, Action<T> processItemAction)
            : base(name, priority, isBackground) {
            this.ProcessItemAction = processItemAction;
        }

        protected override void ProcessItem(T item)
        {
            // With no action set, items are still taken off the queue and then dropped.
            if (ProcessItemAction != null)
                ProcessItemAction(item);
        }

    }
	/// <summary>
	/// Work Item Thread
	/// </summary>
	public abstract class ThreadedQueueBase<T> : WorkerThreadBase
	{
		/// <summary>
		/// Auto-reset: several Enqueue calls before the worker wakes collapse into one wake-up, so
		/// Work must drain the queue each time it wakes.
		/// </summary>
		private AutoResetEvent itemArrived;
		private Queue<T> itemQueue;
		private bool abortPendingItems;
		private bool busy;

		#region constructors

		/// <summary>
		/// Work item thread
		/// </summary>
		protected ThreadedQueueBase() : this(null, ThreadPriority.Normal) { }

		/// <summary>
		/// Work item thread
		/// </summary>
		/// <param name="name"></param>
		protected ThreadedQueueBase(string name) : this(name, ThreadPriority.Normal) { }

		/// <summary>
		/// Work item thread
		/// </summary>
		/// <param name="name"></param>
		/// <param name="priority"></param>
		protected ThreadedQueueBase(string name, ThreadPriority priority) : this(name, priority, false) { }

        private object atomOperation = new object();
		/// <summary>
		/// /Work item thread
		/// </summary>
		/// <param name="name"></param>
		/// <param name="priority"></param>
		/// <param name="isBackground"></param>
		protected ThreadedQueueBase(string name, ThreadPriority priority, bool isBackground)
			: base(name, priority, isBackground)
		{
			itemArrived = new AutoResetEvent(false);
			itemQueue = new Queue<T>();
		}

		#endregion

		#region protected

		/// <summary>
		/// Do the work
		/// </summary>
		protected override void Work()
		{
            // Stop and dispose flags are checked only after a wake-up and drain pass, so the
            // worker leaves only after it is signalled.
            do
            {
                // get next item
                itemArrived.WaitOne();
                // Setting Busy to true ends the current pass after one item; the rest wait for the
                // next signal.
                do
                {
                    // After Stop with AbortPendingItems, the remaining items stay in the queue and
                    // are not processed.
                    if (Count <= 0 || abortPendingItems)
                        break;
                    WorkItem();
                } while (Count > 0 && !busy);

                // Avoid busy waiting  
                Thread.Sleep(0);
            }
            while (!Disposing && !StopRequested);
        }

        /// <summary>
        /// Work Item method. Override this in derived class or use the 
        /// Thread constructor with the action delegate
        /// </summary>
        protected virtual void WorkItem()
        {
            // An empty queue gives default(T); for reference types the null check skips it.
            var t = Dequeue();
            if (t != null) ProcessItem(t);
        }
        /// <summary>
        /// Process item
        /// </summary>
        /// <param name="item"></param>
        protected abstract void ProcessItem(T item);

        /// <summary>
        /// Enqueue item
        /// </summary>
        /// <param name="item"></param>
        public virtual void Enqueue(T item)
        {
            // Null items are ignored, so a null from Dequeue means the queue was empty.
            if (item == null) return ;
            ThrowIfDisposedOrDisposing();
            // Same lock as Dequeue and Peek.
            lock (atomOperation)
                itemQueue.Enqueue(item);
            // Signalled after the item is queued, so the woken worker finds it.
            Signal();
        }
        /// <summary>
        /// Dequeue item
        /// </summary>
        /// <returns></returns>
        public virtual T Dequeue()
        {
            // Any exception, including an empty queue, comes back as default(T) rather than being
            // thrown.
            try
            {
                lock (atomOperation)
                    return itemQueue.Dequeue();
            }
            catch (InvalidOperationException) { }
            catch (Exception) { }
            return default(T);
        }
        public virtual T Peek()
        {
            try
            {
                lock (atomOperation)
                    return itemQueue.Peek();
            }
            catch (Exception) { }
            return default(T);
        }

        /// <summary>
        /// Busy State
        /// </summary>
        public bool Busy
        {
            get { return busy; }
            set
            {
                // UpdateBusyState runs only when the value really changes.
                if (busy != value)
                {
                    busy = value;
                    UpdateBusyState(busy);
                }
            }
        }

        /// <summary>
        /// Update busy state
        /// </summary>
        /// <param name="busy"></param>
        protected virtual void UpdateBusyState(bool busy)
        {
        }
		/// <summary>
		/// Signal to wake up worker
		/// </summary>
		protected virtual void Signal()
		{
			itemArrived.Set();
		}

		#endregion

		#region public

        /// <summary>
        /// Stop work
        /// </summary>
        public override void Stop()
        {
            // A plain Stop processes the items still queued before the worker exits.
            Stop(PendingItemAction.ProcessPendingItems);
        }

        /// <summary>
        /// Stop thread
        /// </summary>
        /// <param name="pendingItemAction"></param>
		public void Stop(PendingItemAction pendingItemAction = PendingItemAction.ProcessPendingItems)
		{
			ThrowIfDisposedOrDisposing();
			// The flags are set before the worker is woken, so the woken pass sees the chosen
			// action and the stop.
			abortPendingItems = pendingItemAction == PendingItemAction.AbortPendingItems;
			stopping.Set();
			// Wakes the worker out of WaitOne even when no item arrived.
			itemArrived.Set();
		}

		/// <summary>
		/// Dispose method
		/// </summary>
        /// <param name="disposing"></param> 
		protected override void Dispose(bool disposing)
		{
			// The base is disposed before the event it waits on.
			base.Dispose(disposing);
			DisposeWaitHandle(itemArrived);
		}

        /// <summary>
        /// Count of queued items
        /// </summary>
        public int Count 
        {
            get { return itemQueue.Count; } 
        }
        #endregion

	}
}
