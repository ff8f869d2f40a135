// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Java.Lang;

namespace Android.OS
{
	public sealed class Message : Java.Lang.Object
	{
		public int What { get; set; }
		public int Arg1 { get; set; }
		public int Arg2 { get; set; }
		public Java.Lang.Object Obj { get; set; }
		public Handler Target { get; set; }
		public IRunnable Callback { get; internal set; }
		public Bundle Data { get; set; }
		public long When { get; internal set; }

		internal Action Action;
		internal long Sequence;

		public static Message Obtain ()
		{
			// Always a new Message in this stub; Android takes one from a recycled pool when it
			// can.
			return new Message ();
		}

		public static Message Obtain (Handler h, int what = 0, int arg1 = 0, int arg2 = 0, Java.Lang.Object obj = null)
		{
			return new Message { Target = h, What = what, Arg1 = arg1, Arg2 = arg2, Obj = obj };
		}

		public static Message Obtain (Handler h, int what, Java.Lang.Object obj)
		{
			return Obtain (h, what, 0, 0, obj);
		}

		public void SendToTarget ()
		{
			Target.SendMessage (this);
		}
	}
}
