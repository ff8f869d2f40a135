// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object, IRunnable
	{
		static readonly ConditionalWeakTable<System.Threading.Thread, Thread> peers = new ConditionalWeakTable<System.Threading.Thread, Thread> ();

		/// <summary>The peer of the calling managed thread, the same object on each call from it.</summary>
		public static Thread CurrentThread ()
		{
			return Of (System.Threading.Thread.CurrentThread);
		}

		internal static Thread Of (System.Threading.Thread thread)
		{
			return thread == null ? null : peers.GetValue (thread, t => new Thread ());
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
				peers.Add (System.Threading.Thread.CurrentThread, this);
				Run ();
			}) { IsBackground = true };
			thread.Start ();
		}

		public virtual void Run ()
		{
		}
	}
}
