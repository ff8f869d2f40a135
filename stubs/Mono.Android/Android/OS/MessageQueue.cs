// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Messages ordered by due time (then by arrival); Next blocks until one is due or the queue quits.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
	public sealed class MessageQueue : Java.Lang.Object
	{
		readonly List<Message> messages = new List<Message> ();
		long sequence;
		bool quitting;

		internal bool Enqueue (Message msg, long when)
		{
			lock (messages) {
				if (quitting)
					return false;
				msg.When = when;
				msg.Sequence = ++sequence;
				int i = messages.Count;
				while (i > 0 && messages [i - 1].When > when)
					i--;
				messages.Insert (i, msg);
				Monitor.PulseAll (messages);
				return true;
			}
		}

		internal Message Next ()
		{
			lock (messages) {
				while (true) {
					if (quitting)
						return null;
					if (messages.Count > 0) {
						long wait = messages [0].When - SystemClock.UptimeMillis ();
						if (wait <= 0) {
							var msg = messages [0];
							messages.RemoveAt (0);
							return msg;
						}
						Monitor.Wait (messages, (int) Math.Min (wait, int.MaxValue));
					} else
						Monitor.Wait (messages);
				}
			}
		}

		internal Message NextDue ()
		{
			lock (messages) {
				if (quitting || messages.Count == 0 || messages [0].When > SystemClock.UptimeMillis ())
					return null;
				var msg = messages [0];
				messages.RemoveAt (0);
				return msg;
			}
		}

		internal void RemoveAll (Predicate<Message> match)
		{
			lock (messages)
				messages.RemoveAll (match);
		}

		internal bool Has (Predicate<Message> match)
		{
			lock (messages)
				return messages.Exists (match);
		}

		/// <summary>True when no message is due now.</summary>
		public bool IsIdle {
			get {
				lock (messages)
					return messages.Count == 0 || messages [0].When > SystemClock.UptimeMillis ();
			}
		}

		internal void Quit ()
		{
			lock (messages) {
				quitting = true;
				messages.Clear ();
				Monitor.PulseAll (messages);
			}
		}
	}
}
