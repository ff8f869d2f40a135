// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Keeps its text in an editable buffer, so a change raises the watchers and the TextChanged events
// whether the code sets the text or the user types it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Java.Lang;

namespace Android.Widget
{
	/// <summary>
	/// Keeps its text in one editable buffer that it owns; SetWidth, SetHeight, SetMinWidth,
	/// SetLineSpacing and the compound-drawable setters have empty bodies, where Android applies
	/// each to the view.
	/// </summary>
	public class TextView : View
	{
		SpannableStringBuilder text;
		readonly List<ITextWatcher> watchers = new List<ITextWatcher> ();

		public TextView (Context context) : base (context)
		{
			Init ();
		}

		public TextView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			Init ();
			if (attrs is XmlAttributeSet a) {
				if (a.Get ("text") != null)
					text.Replace (0, 0, new Java.Lang.String (a.GetString ("text")));
				Hint = a.GetString ("hint");
			}
		}

		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			Init ();
		}

		void Init ()
		{
			text = new SpannableStringBuilder { Owner = this };
		}

		internal SpannableStringBuilder Buffer => text;

		public virtual string Text {
			get => text.ToString ();
			set => SetText (value);
		}

		public ICharSequence TextFormatted {
			get => text;
			// Only the characters are kept and any spans are dropped, where Android keeps the
			// spans of a spanned value.
			set => SetText (value?.ToString ());
		}

		/// <summary>
		/// Always returns the live buffer; Android returns null unless the text is held in an
		/// editable buffer.
		/// </summary>
		public IEditable EditableText => text;

		public void SetText (string value)
		{
			// The whole text is replaced as one change, as a setText does.
			text.Replace (0, text.Length (), new Java.Lang.String (value ?? ""));
			OnSetText ();
		}

		public void SetText (int resid) => SetText (Resources.GetString (resid));

		internal virtual void OnSetText ()
		{
		}

		public int Length () => text.Length ();

		public string Hint { get; set; }

		public void SetHint (int resid) => Hint = Resources.GetString (resid);

		public void SetFilters (IInputFilter [] filters) => text.SetFilters (filters);

		public IInputFilter [] GetFilters () => text.GetFilters ();

		public Color CurrentTextColor { get; private set; } = Color.Black;

		public virtual void SetTextColor (Color color) => CurrentTextColor = color;

		public float TextSize { get; set; } = 14f;

		public void SetTextSize (ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension (unit, size, Resources.DisplayMetrics);

		public Typeface Typeface { get; set; } = Typeface.Default;

		public void SetTypeface (Typeface tf) => Typeface = tf;

		public sealed class BufferType : Java.Lang.Object
		{
			BufferType ()
			{
			}

			public static BufferType Normal { get; } = new BufferType ();
			public static BufferType Spannable { get; } = new BufferType ();
			public static BufferType Editable { get; } = new BufferType ();
		}

		public void SetText (string text, BufferType type) => SetText (text);

		public void SetText (ICharSequence text, BufferType type) => SetText (text?.ToString ());

		public void SetText (int resid, BufferType type) => SetText (resid);

		public void Append (string text) => this.text.Append (new Java.Lang.String (text ?? ""));

		public void SetWidth (int pixels)
		{
		}

		public void SetHeight (int pixels)
		{
		}

		public void SetTextIsSelectable (bool selectable)
		{
		}

		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

		/// <summary>The error shown beside the text, null for none (the stand-in's own record).</summary>
		public string Error { get; private set; }

		public void SetError (string error, Drawable icon) => Error = error;

		/// <summary>
		/// Bold styles always give the default bold face and italic is dropped; Android applies the
		/// style to the given face.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = style == TypefaceStyle.Bold || style == TypefaceStyle.BoldItalic ? Typeface.DefaultBold : tf ?? Typeface.Default;

		public void SetHintTextColor (Color color)
		{
		}

		public PaintFlags PaintFlags { get; set; } = PaintFlags.AntiAlias;

		/// <summary>
		/// Builds a new Paint on each read, so changes to it never reach the view; Android returns
		/// the view's own paint.
		/// </summary>
		public Paint Paint => new Paint (PaintFlags) { TextSize = TextSize, Color = CurrentTextColor };

		public void SetCompoundDrawablesWithIntrinsicBounds (Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
		}

		public void SetCompoundDrawables (Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
		}

		#region Lines

		public int MaxLines { get; private set; } = int.MaxValue;

		public void SetMaxLines (int maxLines) => MaxLines = maxLines;

		/// <summary>
		/// Only caps the line count, where Android sets both the minimum and the maximum to it.
		/// </summary>
		public void SetLines (int lines) => MaxLines = lines;

		public void SetSingleLine () => SetSingleLine (true);

		public void SetSingleLine (bool singleLine)
		{
			// False changes nothing here; Android lifts the one-line limit again.
			if (singleLine)
				MaxLines = 1;
		}

		public void SetHorizontallyScrolling (bool whether)
		{
		}

		public void SetLineSpacing (float add, float mult)
		{
		}

		public void SetMinWidth (int minPixels)
		{
		}

		public TextUtils.TruncateAt Ellipsize { get; set; }

		#endregion

		#region Input

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs (bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}

		public event EventHandler<EditorActionEventArgs> EditorAction;

		/// <summary>The action key of the soft keyboard: the EditorAction event runs; unhandled, Done closes the keyboard.</summary>
		public virtual void OnEditorAction (ImeAction actionCode)
		{
			if (EditorAction != null) {
				var args = new EditorActionEventArgs (true, actionCode, null);
				EditorAction (this, args);
				if (args.Handled)
					return;
			}
			if (actionCode == ImeAction.Done)
				InputMethodManager.Instance.HideSoftInputFromWindow (WindowToken, 0);
		}

		public ImeAction ImeOptions { get; set; }

		public void SetImeActionLabel (string label, ImeAction actionId)
		{
		}

		public virtual InputTypes InputType { get; set; }

		public void SetRawInputType (InputTypes type) => InputType = type;

		/// <summary>Null makes the text not typeable.</summary>
		public IKeyListener KeyListener { get; set; }

		public ITransformationMethod TransformationMethod { get; set; }

		public IMovementMethod MovementMethod { get; set; }

		#endregion

		#region Watchers

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

		public void AddTextChangedListener (ITextWatcher watcher)
		{
			watchers.Add (watcher);
		}

		public void RemoveTextChangedListener (ITextWatcher watcher) => watchers.Remove (watcher);

		internal void SendBeforeTextChanged (SpannableStringBuilder s, int start, int before, int after)
		{
			foreach (var w in watchers.ToArray ())
				w.BeforeTextChanged (s, start, before, after);
			BeforeTextChanged?.Invoke (this, new TextChangedEventArgs (s.ToString (), start, before, after));
		}

		internal void SendOnTextChanged (SpannableStringBuilder s, int start, int before, int after)
		{
			foreach (var w in watchers.ToArray ())
				w.OnTextChanged (s, start, before, after);
			TextChanged?.Invoke (this, new TextChangedEventArgs (s.ToString (), start, before, after));
		}

		internal void SendAfterTextChanged (SpannableStringBuilder s)
		{
			foreach (var w in watchers.ToArray ())
				w.AfterTextChanged (s);
			AfterTextChanged?.Invoke (this, new AfterTextChangedEventArgs (s));
		}

		#endregion
	}
}
