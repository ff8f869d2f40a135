// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An argument only carries its value; nothing reads it, as no Java method runs.
using System;

namespace Java.Interop
{
	public struct JniArgumentValue
	{
		readonly long value;
		readonly double real;

		public JniArgumentValue (bool value) : this (value ? 1L : 0L) { }
		public JniArgumentValue (sbyte value) : this ((long) value) { }
		public JniArgumentValue (char value) : this ((long) value) { }
		public JniArgumentValue (short value) : this ((long) value) { }
		public JniArgumentValue (int value) : this ((long) value) { }
		public JniArgumentValue (IntPtr value) : this (value.ToInt64 ()) { }
		public JniArgumentValue (JniObjectReference value) : this (value.Handle.ToInt64 ()) { }
		public JniArgumentValue (float value) : this ((double) value) { }

		public JniArgumentValue (long value)
		{
			this.value = value;
			real = 0;
		}

		public JniArgumentValue (double value)
		{
			this.value = 0;
			real = value;
		}
	}
}
