// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Runtime
{
	public struct JValue
	{
		readonly long value;
		readonly double real;

		public JValue (bool value) : this (value ? 1L : 0L) { }
		public JValue (int value) : this ((long) value) { }
		public JValue (IntPtr value) : this (value.ToInt64 ()) { }
		public JValue (float value) : this ((double) value) { }

		public JValue (long value)
		{
			this.value = value;
			real = 0;
		}

		public JValue (double value)
		{
			this.value = 0;
			real = value;
		}
	}
}
