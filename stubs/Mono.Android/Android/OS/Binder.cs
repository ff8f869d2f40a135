// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A binder is handed to the bound client as the same object (one process).
using System;
using Android.Runtime;

namespace Android.OS
{
	public class Binder : Java.Lang.Object, IBinder
	{
		public Binder ()
		{
		}

		public Binder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
