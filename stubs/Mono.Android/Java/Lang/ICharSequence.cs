// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
	public interface ICharSequence : IJavaObject, IEnumerable<char>
	{
		char CharAt (int index);

		int Length ();

		ICharSequence SubSequenceFormatted (int start, int end);

		string ToString ();
	}
}
