// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Java.Interop
{
	public struct JniObjectReference
	{
		public IntPtr Handle { get; private set; }

		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}
	}
}
