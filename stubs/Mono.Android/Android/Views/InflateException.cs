// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Views
{
	public class InflateException : Android.Util.AndroidRuntimeException
	{
		public InflateException (string message) : base (message)
		{
		}

		public InflateException (string message, Exception inner) : base (message + ": " + inner.Message)
		{
		}
	}
}
