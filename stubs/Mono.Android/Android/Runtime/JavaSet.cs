// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaSet<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JNIEnv.GetValue (handle, transfer) as ICollection<T>;
			return items == null ? null : new HashSet<T> (items);
		}
	}
}
