// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Editable text. Held by a TextView, every change goes through the view's input filters and
// raises its text watchers (before, on, after), and moves the selection as typing would.
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Java.Lang;

namespace Android.Text
{
	public class SpannableStringBuilder : Java.Lang.Object, IEditable
	{
		readonly StringBuilder text;
		IInputFilter [] filters = new IInputFilter [0];
		internal Android.Widget.TextView Owner;

		public SpannableStringBuilder () : this ("")
		{
		}

		public SpannableStringBuilder (string text)
		{
			this.text = new StringBuilder (text ?? "");
			SelectionStart = SelectionEnd = -1;
		}

		public SpannableStringBuilder (ICharSequence text) : this (text?.ToString ())
		{
		}

		internal int SelectionStart { get; set; }
		internal int SelectionEnd { get; set; }

		public char CharAt (int index) => text [index];

		public int Length () => text.Length;

		public ICharSequence SubSequenceFormatted (int start, int end) => new SpannableStringBuilder (text.ToString (start, end - start));

		public override string ToString () => text.ToString ();

		public IEnumerator<char> GetEnumerator () => text.ToString ().GetEnumerator ();

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();

		public IInputFilter [] GetFilters () => filters;

		public void SetFilters (IInputFilter [] filters) => this.filters = filters ?? new IInputFilter [0];

		public IEditable Append (ICharSequence text) => Replace (this.text.Length, this.text.Length, text);

		public void Clear () => Replace (0, text.Length, "");

		public IEditable Delete (int st, int en) => Replace (st, en, "");

		public IEditable Insert (int where, ICharSequence text) => Replace (where, where, text);

		public IEditable Replace (int st, int en, ICharSequence tb) => Replace (st, en, tb?.ToString () ?? "");

		IEditable Replace (int st, int en, string tb)
		{
			foreach (var f in filters) {
				var r = f.FilterFormatted (new Java.Lang.String (tb), 0, tb.Length, this, st, en);
				if (r != null)
					tb = r.ToString ();
			}
			int before = en - st;
			Owner?.SendBeforeTextChanged (this, st, before, tb.Length);
			text.Remove (st, before).Insert (st, tb);
			SelectionStart = Move (SelectionStart, st, en, tb.Length);
			SelectionEnd = Move (SelectionEnd, st, en, tb.Length);
			Owner?.SendOnTextChanged (this, st, before, tb.Length);
			Owner?.SendAfterTextChanged (this);
			return this;
		}

		/// <summary>A cursor inside the replaced part goes after the new text; one after it moves by the change in length.</summary>
		static int Move (int pos, int st, int en, int count)
		{
			if (pos < st)
				return pos;
			if (pos <= en)
				return st + count;
			return pos + count - (en - st);
		}
	}
}
