// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The user's typing comes from the host: Type replaces the selection key by key.
using System;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class EditText : TextView
	{
		/// <summary>The key listener an edit text starts with: typed keys go into the text.</summary>
		sealed class TextKeys : Java.Lang.Object, IKeyListener
		{
			public InputTypes InputType => InputTypes.ClassText;

			public void ClearMetaKeyState (View view, IEditable content, MetaKeyStates states)
			{
			}

			public bool OnKeyDown (View view, IEditable text, Keycode keyCode, KeyEvent e) => false;

			public bool OnKeyOther (View view, IEditable text, KeyEvent e) => false;

			public bool OnKeyUp (View view, IEditable text, Keycode keyCode, KeyEvent e) => false;
		}

		public EditText (Context context) : base (context)
		{
			Focusable = true;
			KeyListener = new TextKeys ();
			OnSetText ();
		}

		public EditText (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			Focusable = true;
			KeyListener = new TextKeys ();
			OnSetText ();
		}

		protected EditText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal override void OnSetText ()
		{
			Buffer.SelectionStart = Buffer.SelectionEnd = 0;
		}

		public int SelectionStart => Buffer.SelectionStart;

		public int SelectionEnd => Buffer.SelectionEnd;

		public void SetSelection (int index) => SetSelection (index, index);

		public void SetSelection (int start, int stop)
		{
			if (start < 0 || stop < 0 || start > Length () || stop > Length ())
				throw new Java.Lang.IndexOutOfBoundsException ("setSelection(" + start + ", " + stop + ") out of range: " + Length ());
			Buffer.SelectionStart = start;
			Buffer.SelectionEnd = stop;
		}

		public void SelectAll () => SetSelection (0, Length ());

		/// <summary>A user typing: each character replaces the selection (or goes in at the cursor) as one key press; nothing goes in without a key listener.</summary>
		public void Type (string keys)
		{
			if (KeyListener == null)
				return;
			RequestFocus ();
			if (SelectionStart < 0 || SelectionEnd < 0)
				SetSelection (Length ());
			foreach (char c in keys) {
				int st = Math.Max (0, Math.Min (SelectionStart, SelectionEnd));
				int en = Math.Max (st, Math.Max (SelectionStart, SelectionEnd));
				EditableText.Replace (st, en, new Java.Lang.String (c.ToString ()));
			}
		}
	}
}
