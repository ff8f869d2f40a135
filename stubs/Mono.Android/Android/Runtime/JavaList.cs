// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var list = JNIEnv.GetValue (handle, transfer) as IList<T>;
			return list == null ? null : new List<T> (list);
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			return items == null ? IntPtr.Zero : JNIEnv.NewValue (new List<T> (items));
		}
	}
}
