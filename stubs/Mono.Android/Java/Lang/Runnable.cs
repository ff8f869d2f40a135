// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Java.Lang
{
	public class Runnable : Object, IRunnable
	{
		readonly Action handler;

		public Runnable () { }

		public Runnable (Action handler)
		{
			this.handler = handler;
		}

		public virtual void Run ()
		{
			handler?.Invoke ();
		}
	}
}
