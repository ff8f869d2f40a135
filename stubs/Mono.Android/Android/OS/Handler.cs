// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Messages go to the looper's queue and run on its thread; a Handler made on a thread without a
// looper posts to the main looper.
using System;
using Java.Lang;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		readonly Looper looper;
		readonly Action<Message> handler;

		/// <summary>
		/// On a thread without a looper this falls back to the main looper, unlike Android, which
		/// throws.
		/// </summary>
		public Handler () : this (Looper.MyLooper () ?? Looper.MainLooper)
		{
		}

		public Handler (Looper looper)
		{
			// A null looper means the main looper in this stub; Android fails on a null looper.
			this.looper = looper ?? Looper.MainLooper;
		}

		public Handler (Action<Message> handler) : this ()
		{
			this.handler = handler;
		}

		public Handler (Looper looper, Action<Message> handler) : this (looper)
		{
			this.handler = handler;
		}

		public Looper Looper => looper;

		public virtual void HandleMessage (Message msg)
		{
		}

		public virtual void DispatchMessage (Message msg)
		{
			if (msg.Callback != null)
				msg.Callback.Run ();
			else if (msg.Action != null)
				msg.Action ();
			else if (handler != null)
				handler (msg);
			else
				HandleMessage (msg);
		}

		public bool Post (IRunnable r) => PostDelayed (r, 0);

		public bool Post (Action action) => PostDelayed (action, 0);

		public bool PostDelayed (IRunnable r, long delayMillis)
		{
			return SendMessageDelayed (new Message { Callback = r }, delayMillis);
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			return SendMessageDelayed (new Message { Action = action }, delayMillis);
		}

		public bool PostAtTime (IRunnable r, long uptimeMillis)
		{
			return SendMessageAtTime (new Message { Callback = r }, uptimeMillis);
		}

		public void RemoveCallbacks (IRunnable r)
		{
			looper.Queue.RemoveAll (m => m.Target == this && m.Callback == r);
		}

		public void RemoveCallbacks (Action action)
		{
			looper.Queue.RemoveAll (m => m.Target == this && m.Action == action);
		}

		public void RemoveCallbacksAndMessages (Java.Lang.Object token)
		{
			looper.Queue.RemoveAll (m => m.Target == this && (token == null || m.Obj == token));
		}

		public Message ObtainMessage () => Message.Obtain (this);

		public Message ObtainMessage (int what) => Message.Obtain (this, what);

		public Message ObtainMessage (int what, Java.Lang.Object obj) => Message.Obtain (this, what, obj);

		public Message ObtainMessage (int what, int arg1, int arg2) => Message.Obtain (this, what, arg1, arg2);

		public Message ObtainMessage (int what, int arg1, int arg2, Java.Lang.Object obj) => Message.Obtain (this, what, arg1, arg2, obj);

		public bool SendMessage (Message msg) => SendMessageDelayed (msg, 0);

		public bool SendEmptyMessage (int what) => SendMessageDelayed (new Message { What = what }, 0);

		public bool SendEmptyMessageDelayed (int what, long delayMillis) => SendMessageDelayed (new Message { What = what }, delayMillis);

		public bool SendMessageDelayed (Message msg, long delayMillis)
		{
			return SendMessageAtTime (msg, SystemClock.UptimeMillis () + System.Math.Max (0, delayMillis));
		}

		public bool SendMessageAtTime (Message msg, long uptimeMillis)
		{
			msg.Target = this;
			// Nothing checks whether the message is already queued, unlike Android, which throws
			// IllegalStateException for a message in use.
			return looper.Queue.Enqueue (msg, uptimeMillis);
		}

		public bool HasMessages (int what)
		{
			return looper.Queue.Has (m => m.Target == this && m.Callback == null && m.Action == null && m.What == what);
		}

		public void RemoveMessages (int what)
		{
			looper.Queue.RemoveAll (m => m.Target == this && m.Callback == null && m.Action == null && m.What == what);
		}
	}
}
