// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The main looper belongs to the thread the host prepares it on (the one UI thread); an uncaught
// exception in a message is written to standard error and told to the UnhandledExceptionRaiser
// handlers. Unhandled there, it leaves Loop and ends the app through AppDomain.UnhandledException,
// as on Android; RunPending (a test's pump) goes on.
using System;

namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		[ThreadStatic]
		static Looper current;
		static Looper main;
		static readonly object sync = new object ();

		readonly MessageQueue queue = new MessageQueue ();
		System.Threading.Thread thread;

		Looper (System.Threading.Thread thread)
		{
			this.thread = thread;
		}

		public static Looper MainLooper {
			get {
				lock (sync) {
					if (main == null)
						main = new Looper (null);
					return main;
				}
			}
		}

		public static Looper MyLooper ()
		{
			return current;
		}

		public static void Prepare ()
		{
			if (current != null)
				throw new InvalidOperationException ("Only one Looper may be created per thread");
			current = new Looper (System.Threading.Thread.CurrentThread);
		}

		public static void PrepareMainLooper ()
		{
			lock (sync) {
				if (main == null)
					main = new Looper (null);
				main.thread = System.Threading.Thread.CurrentThread;
				current = main;
			}
			System.Threading.SynchronizationContext.SetSynchronizationContext (new LooperSynchronizationContext (main));
		}

		public MessageQueue Queue => queue;

		public bool IsCurrentThread => thread == System.Threading.Thread.CurrentThread;

		public System.Threading.Thread OwnerThread => thread;

		public Java.Lang.Thread Thread => Java.Lang.Thread.Of (thread);

		public static void Loop ()
		{
			var me = current;
			if (me == null)
				throw new InvalidOperationException ("No Looper; Looper.Prepare() wasn't called on this thread.");
			while (true) {
				var msg = me.queue.Next ();
				if (msg == null)
					return;
				Dispatch (msg, true);
			}
		}

		/// <summary>Runs the messages that are due now on the calling (looper) thread, then returns.</summary>
		public static void RunPending ()
		{
			var me = current;
			Message msg;
			while (me != null && (msg = me.queue.NextDue ()) != null)
				Dispatch (msg, false);
		}

		static void Dispatch (Message msg, bool crash)
		{
			try {
				msg.Target.DispatchMessage (msg);
			} catch (Exception e) {
				Console.Error.WriteLine ("Uncaught exception on the UI thread: " + e);
				if (!Android.Runtime.AndroidEnvironment.Raise (e) && crash)
					throw;
			}
		}

		public void Quit ()
		{
			queue.Quit ();
		}

		public void QuitSafely ()
		{
			queue.Quit ();
		}
	}
}
