using System;
using System.Threading;

namespace Evteza.Threading
{
	/// <summary>
	/// Owns one thread that runs Work until a stop is asked for. The thread exists from
	/// construction, so its settings can be changed before Start.
	/// </summary>
	public abstract class WorkerThreadBase : IDisposable
	{
		protected Thread workerThread;
		protected readonly ManualResetEvent stopping;
		private readonly string name;
		private readonly ThreadPriority priority;
		private bool disposed;
		private bool disposing;

		protected WorkerThreadBase(string name, ThreadPriority priority, bool isBackground)
		{
			this.name = name;
			this.priority = priority;
			stopping = new ManualResetEvent(false);
			workerThread = CreateThread(isBackground);
		}

		private Thread CreateThread(bool isBackground)
		{
			var thread = new Thread(Work) { Priority = priority, IsBackground = isBackground };
			if (!string.IsNullOrEmpty(name)) thread.Name = name;
			return thread;
		}

		protected abstract void Work();

		protected bool StopRequested
		{
			get { return stopping.WaitOne(0); }
		}

		protected bool Disposing
		{
			get { return disposing; }
		}

		/// <summary>
		/// A thread that has ended is replaced, so a stopped worker can be started again.
		/// </summary>
		public virtual void Start()
		{
			ThrowIfDisposedOrDisposing();
			lock (stopping)
			{
				if (workerThread.IsAlive) return;
				if ((workerThread.ThreadState & ThreadState.Unstarted) == 0)
					workerThread = CreateThread(workerThread.IsBackground);
				stopping.Reset();
				workerThread.Start();
			}
		}

		public virtual void Stop()
		{
			ThrowIfDisposedOrDisposing();
			stopping.Set();
		}

		protected void ThrowIfDisposedOrDisposing()
		{
			if (disposed || disposing)
				throw new ObjectDisposedException(GetType().Name);
		}

		protected static void DisposeWaitHandle(WaitHandle handle)
		{
			if (handle != null) handle.Close();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A running worker is stopped first and given 5000 ms to end, so it no longer waits on
		/// the handles disposed after it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposed) return;
			if (disposing && workerThread.IsAlive)
			{
				Stop();
				if (Thread.CurrentThread != workerThread) workerThread.Join(5000);
			}
			this.disposing = true;
			if (disposing) DisposeWaitHandle(stopping);
			disposed = true;
		}
	}
}
