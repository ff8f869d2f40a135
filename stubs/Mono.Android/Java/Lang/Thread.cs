// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object, IRunnable
	{
		[ThreadStatic]
		static Thread current;

		/// <summary>The peer of the calling managed thread, the same object on each call from it.</summary>
		public static Thread CurrentThread ()
		{
			return current ?? (current = new Thread ());
		}

		public Thread ()
		{
		}

		protected Thread (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		System.Threading.Thread thread;

		/// <summary>True from Start until Run returns.</summary>
		public bool IsAlive => thread != null && thread.IsAlive;

		/// <summary>Runs Run on a new background thread of the process.</summary>
		public virtual void Start ()
		{
			thread = new System.Threading.Thread (() => {
				current = this;
				Run ();
			}) { IsBackground = true };
			thread.Start ();
		}

		public virtual void Run ()
		{
		}
	}
}
