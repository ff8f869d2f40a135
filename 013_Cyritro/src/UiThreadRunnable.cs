/*
 * Runs delegates on the Android main thread. Called from that thread, a delegate runs at once;
 * from any other thread it is wrapped in a runnable and posted to a handler on the main looper.
 * The two internal handler classes carry one or two state values to the delegate and dispose
 * themselves after running, so each posted instance is meant to run once.
 */
using System;
using Android.OS;
using Java.Lang;

namespace Cyritro
{
	#region HANDLERS

	internal class UIEventHandler<T> : Java.Lang.Object, IRunnable
	{
		Action<T> action;
		T state;

		public UIEventHandler(Action<T> action, T state)
		{
			this.action = action;
			this.state = state;
		}

		public void Run()
		{
			this.action(this.state);
			this.Dispose();
		}
	}

	internal class UIEventHandler2<T1, T2> : Java.Lang.Object, IRunnable
	{
		Action<T1, T2> action;
		T1 state;
		T2 state2;

		public UIEventHandler2(Action<T1, T2> action, T1 state, T2 state2)
		{
			this.action = action;
			this.state = state;
			this.state2 = state2;
		}

		public void Run()
		{
			this.action(this.state, this.state2);
			this.Dispose();
		}
	}

	#endregion

	public class UIThreadRunnable
	{
		#region PROPERTY

		private static readonly Java.Lang.Thread uiThread;
		private static readonly Handler handler;

		public static Java.Lang.Thread UiThread => uiThread;

        #endregion

        #region PUBLIC METHODS

        static UIThreadRunnable()
		{
			// Captures the main looper's thread, so IsInUIThread is right whichever thread
			// first touches this class.
			uiThread = Looper.MainLooper.Thread;
			handler = new Handler(Looper.MainLooper);
		}

		public static bool IsInUIThread => (object)Java.Lang.Thread.CurrentThread() == (object)uiThread;

		/// <summary>
		/// Runs On UI thread.
		/// </summary>
		public static void RunOnUiThread<T>(Action<T> action, T state)
		{
			// A null action throws even on the UI thread, before anything is run or posted.
			if (action == null)
			{
				throw new ArgumentNullException("runOnUiThread");
			}
			if (IsInUIThread)
			{
				// On the UI thread the action runs synchronously before this call returns. Posted
				// actions run later, after work already queued on the main looper.
				action(state);
				return;
			}

			Post(new UIEventHandler<T>(action, state));
		}

		public static void RunOnUiThread<T1, T2>(Action<T1, T2> action, T1 state, T2 state2)
		{
			if (action == null)
			{
				throw new ArgumentNullException("runOnUiThread");
			}
			if (IsInUIThread)
			{
				action(state, state2);
				return;
			}

			Post(new UIEventHandler2<T1, T2>(action, state, state2));
		}

		public static void RunOnUiThread(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("runOnUiThread");
			}
			if (IsInUIThread)
			{
				action();
				return;
			}

            Post(new Java.Lang.Runnable(action));
		}

		public static void Post(IRunnable runnable)
		{
			handler.Post(runnable);
		}

		/// <summary>
		/// Always posts, even from the UI thread, so the action runs no sooner than delayMillis
		/// from now. With the default of 0 it runs on a later pass of the main looper.
		/// </summary>
		public static void PostDelayed(Action action, long delayMillis = 0)
        {
            handler.PostDelayed(new Java.Lang.Runnable(action), delayMillis);
        }

        #endregion
    }
}
