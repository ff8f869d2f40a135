// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.IO;

namespace Android.Runtime
{
	public class OutputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream value)
		{
			return JNIEnv.NewValue (value);
		}
	}
}
