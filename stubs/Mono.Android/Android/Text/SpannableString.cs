// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Text with its spans kept beside it; nothing is drawn with them.
using System.Collections;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
	public class SpannableString : Java.Lang.Object, ISpannable
	{
		readonly string text;
		readonly Dictionary<Java.Lang.Object, int []> spans = new Dictionary<Java.Lang.Object, int []> ();

		public SpannableString (string source)
		{
			text = source ?? "";
		}

		public SpannableString (ICharSequence source) : this (source?.ToString ())
		{
		}

		public char CharAt (int index) => text [index];

		public int Length () => text.Length;

		public ICharSequence SubSequenceFormatted (int start, int end) => new SpannableString (text.Substring (start, end - start));

		public override string ToString () => text;

		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end < start || end > text.Length)
				throw new IndexOutOfBoundsException ("setSpan (" + start + " ... " + end + ") ends beyond length " + text.Length);
			spans [what] = new [] { start, end, (int) flags };
		}
	}
}
