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

		public virtual void Run ()
		{
		}
	}
}
