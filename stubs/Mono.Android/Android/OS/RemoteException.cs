// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Runtime;

namespace Android.OS
{
	public class RemoteException : Java.Lang.Exception
	{
		public RemoteException ()
		{
		}

		public RemoteException (string message)
			: base (message)
		{
		}

		protected RemoteException (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
