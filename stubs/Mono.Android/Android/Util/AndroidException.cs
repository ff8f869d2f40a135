// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;

namespace Android.Util
{
	public class AndroidException : Java.Lang.Exception
	{
		public AndroidException ()
		{
		}

		public AndroidException (string name) : base (name)
		{
		}

		protected AndroidException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
