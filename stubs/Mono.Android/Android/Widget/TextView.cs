// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Keeps its text in an editable buffer, so a change raises the watchers and the TextChanged events
// whether the code sets the text or the user types it.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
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
			set => SetText (value?.ToString ());
		}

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
