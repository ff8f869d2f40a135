// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? "";
		}

		public char CharAt (int index)
		{
			return value [index];
		}

		public int Length ()
		{
			return value.Length;
		}

		public ICharSequence SubSequenceFormatted (int start, int end)
		{
			return new String (value.Substring (start, end - start));
		}

		public override string ToString ()
		{
			return value;
		}

		public override bool Equals (object obj)
		{
			var other = obj as String;
			return other != null && other.value == value;
		}

		/// <summary>
		/// This is the .NET string hash, not Java's hashCode formula, so the values differ from
		/// those on a device.
		/// </summary>
		public override int GetHashCode ()
		{
			return value.GetHashCode ();
		}

		public IEnumerator<char> GetEnumerator ()
		{
			return value.GetEnumerator ();
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}
}
