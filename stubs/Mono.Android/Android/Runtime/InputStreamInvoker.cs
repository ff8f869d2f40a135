// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.IO;

namespace Android.Runtime
{
	public class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return JNIEnv.GetValue (handle, transfer) as Stream;
		}
	}
}
