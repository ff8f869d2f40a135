// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A view keeps its state (id, visibility, enabled, tag, focus, layout params) and raises the events
// and listeners the code hooks; the attributes of its layout element are read in the constructor.
// Nothing is drawn; measure and layout run only when the code calls them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public static class MeasureSpec
		{
			const int ModeMask = unchecked ((int) 0xc0000000);

			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int) mode & ModeMask);

			public static MeasureSpecMode GetMode (int measureSpec) => (MeasureSpecMode) (measureSpec & ModeMask);

			public static int GetSize (int measureSpec) => measureSpec & ~ModeMask;
		}

		Context context;
		ViewStates visibility;
		bool enabled = true;
		Dictionary<int, Java.Lang.Object> keyedTags;
		IOnClickListener clickListener;
		IOnTouchListener touchListener;
		IOnGenericMotionListener genericMotionListener;
		internal ViewTreeObserver treeObserver;
		internal IViewParent parent;
		internal IBinder windowToken;

		public View (Context context)
		{
			this.context = context;
		}

		public View (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0)
		{
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
		{
			this.context = context;
			if (attrs is XmlAttributeSet a)
				ReadAttributes (a);
		}

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Only id, visibility, enabled, focusable, clickable, tag, contentDescription and padding
		/// are read here. Android also applies attributes such as background, alpha, minHeight,
		/// longClickable and paddingStart/End; this stub ignores them.
		/// </summary>
		void ReadAttributes (XmlAttributeSet a)
		{
			if (a.IdAttribute != null)
				Id = Resources.System.Table.GetId (a.IdAttribute);
			switch (a.Get ("visibility")) {
			case "gone":
				visibility = ViewStates.Gone;
				break;
			case "invisible":
				visibility = ViewStates.Invisible;
				break;
			}
			enabled = a.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "enabled", true);
			Focusable = a.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "focusable", Focusable);
			Clickable = a.GetAttributeBooleanValue (XmlAttributeSet.AndroidNs, "clickable", Clickable);
			if (a.Get ("tag") != null)
				Tag = new Java.Lang.String (a.GetString ("tag"));
			ContentDescription = a.GetString ("contentDescription");
			int p = Dimension (a, "padding", 0);
			SetPadding (Dimension (a, "paddingLeft", p), Dimension (a, "paddingTop", p), Dimension (a, "paddingRight", p), Dimension (a, "paddingBottom", p));
		}

		internal static int Dimension (XmlAttributeSet a, string name, int defaultValue)
		{
			var v = a.Get (name);
			return v == null ? defaultValue : (int) (Resources.System.ResolveDimension (v) ?? defaultValue);
		}

		public Context Context => context;

		public Resources Resources => context?.Resources ?? Resources.System;

		public virtual int Id { get; set; } = NoId;

		public virtual ViewStates Visibility {
			get => visibility;
			set {
				if (visibility == value)
					return;
				visibility = value;
				OnVisibilityChanged (this, value);
			}
		}

		protected virtual void OnVisibilityChanged (View changedView, [GeneratedEnum] ViewStates visibility)
		{
		}

		public virtual bool Enabled {
			get => enabled;
			set => enabled = value;
		}

		public virtual Java.Lang.Object Tag { get; set; }

		public Java.Lang.Object GetTag (int key) => keyedTags != null && keyedTags.TryGetValue (key, out var v) ? v : null;

		public void SetTag (int key, Java.Lang.Object tag) => (keyedTags ?? (keyedTags = new Dictionary<int, Java.Lang.Object> ())) [key] = tag;

		public string ContentDescription { get; set; }

		public bool Focusable { get; set; }

		public bool FocusableInTouchMode { get; set; }

		public virtual bool Clickable { get; set; }

		public virtual bool Selected { get; set; }

		public virtual bool Activated { get; set; }

		public float Alpha { get; set; } = 1f;

		public IViewParent Parent => parent;

		public View RootView {
			get {
				View v = this;
				while (v.parent is View p)
					v = p;
				return v;
			}
		}

		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

		#region Measure and layout

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width => Right - Left;
		public int Height => Bottom - Top;
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec)
		{
			OnMeasure (widthMeasureSpec, heightMeasureSpec);
		}

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			// This stub passes 0 as the minimum, so MinimumHeight and the background's size play
			// no part. Android starts from the suggested minimum, which is the larger of the
			// minimum size and the background's.
			SetMeasuredDimension (GetDefaultSize (0, widthMeasureSpec), GetDefaultSize (0, heightMeasureSpec));
		}

		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		public static int GetDefaultSize (int size, int measureSpec)
		{
			return MeasureSpec.GetMode (measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);
		}

		public void Layout (int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			int oldW = Width, oldH = Height;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			if (changed && (oldW != Width || oldH != Height))
				OnSizeChanged (Width, Height, oldW, oldH);
			OnLayout (changed, l, t, r, b);
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
		}

		int scrollX, scrollY;

		public int ScrollX {
			get => scrollX;
			set => ScrollTo (value, scrollY);
		}

		public int ScrollY {
			get => scrollY;
			set => ScrollTo (scrollX, value);
		}

		/// <summary>Moves the content; a change is told to the tree's scroll listeners.</summary>
		public virtual void ScrollTo (int x, int y)
		{
			if (x == scrollX && y == scrollY)
				return;
			scrollX = x;
			scrollY = y;
			ViewTreeObserver.ScrollChangedAt (this);
		}

		/// <summary>
		/// Does nothing here. In Android the request goes up through the parents and schedules a
		/// new measure and layout pass.
		/// </summary>
		public virtual void RequestLayout ()
		{
		}

		public void Invalidate ()
		{
		}

		public void PostInvalidate ()
		{
		}

		public void PostInvalidate (int left, int top, int right, int bottom)
		{
		}

		public void RefreshDrawableState ()
		{
		}

		public virtual void ComputeScroll ()
		{
		}

		public void DestroyDrawingCache ()
		{
		}

		public int MinimumHeight { get; private set; }

		public void SetMinimumHeight (int minHeight) => MinimumHeight = minHeight;

		/// <summary>Where the view is: its place in each parent less the parent's scroll (the window is at 0, 0).</summary>
		public void GetLocationInWindow (int [] outLocation)
		{
			int x = Left, y = Top;
			for (var p = parent as View; p != null; p = p.parent as View) {
				x += p.Left - p.ScrollX;
				y += p.Top - p.ScrollY;
			}
			outLocation [0] = x;
			outLocation [1] = y;
		}

		/// <summary>
		/// Gives the same result as the window location here. Android adds the window's own
		/// position on the screen.
		/// </summary>
		public void GetLocationOnScreen (int [] outLocation) => GetLocationInWindow (outLocation);

		public virtual void Draw (Canvas canvas)
		{
			// Runs only OnDraw. Android's Draw also draws the background and, for a group, the
			// children.
			OnDraw (canvas);
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		public Drawable Background { get; set; }

		/// <summary>
		/// Ignores the color and leaves Background as it was. Android replaces the background with
		/// a color drawable.
		/// </summary>
		public virtual void SetBackgroundColor (Color color)
		{
		}

		public void SetBackgroundResource (int resid) => Background = resid == 0 ? null : Resources.GetDrawable (resid);

		public void SetBackgroundDrawable (Drawable d) => Background = d;

		#endregion

		#region Click

		public event EventHandler Click;

		public void SetOnClickListener (IOnClickListener l)
		{
			// Here the listener and the Click event are kept apart, and both run. In
			// Xamarin.Android the Click event is itself installed as the click listener, so
			// setting one replaces the other.
			clickListener = l;
			if (l != null)
				Clickable = true;
		}

		/// <summary>The click listener and the Click event run, without the rest of a tap.</summary>
		public bool CallOnClick ()
		{
			bool handled = false;
			if (clickListener != null) {
				clickListener.OnClick (this);
				handled = true;
			}
			if (Click != null) {
				Click (this, EventArgs.Empty);
				handled = true;
			}
			return handled;
		}

		public bool HasOnClickListeners => clickListener != null || Click != null;

		/// <summary>A tap: the click listener and the Click event run; false when nothing listens.</summary>
		public virtual bool PerformClick ()
		{
			bool handled = false;
			if (clickListener != null) {
				clickListener.OnClick (this);
				handled = true;
			}
			if (Click != null) {
				Click (this, EventArgs.Empty);
				handled = true;
			}
			return handled;
		}

		#endregion

		#region Long click

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public event EventHandler<LongClickEventArgs> LongClick;

		public bool LongClickable { get; set; }

		/// <summary>A long press: the LongClick event runs (a handler leaves Handled true unless it clears it).</summary>
		public virtual bool PerformLongClick ()
		{
			if (LongClick != null) {
				var args = new LongClickEventArgs (true);
				LongClick (this, args);
				return args.Handled;
			}
			return false;
		}

		public void CancelLongPress ()
		{
		}

		#endregion

		#region Touch

		public interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public interface IOnGenericMotionListener : IJavaObject
		{
			bool OnGenericMotion (View v, MotionEvent e);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public event EventHandler<TouchEventArgs> Touch;

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;

		public void SetOnGenericMotionListener (IOnGenericMotionListener l) => genericMotionListener = l;

		/// <summary>A touch given to the view: the touch listener and Touch event first (a handler leaves Handled true unless it clears it), then OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (enabled && touchListener != null && touchListener.OnTouch (this, e))
				return true;
			if (enabled && Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		/// <summary>A clickable view clicks when the finger lifts.</summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (!Clickable)
				return false;
			// Any Up clicks, even without an earlier Down. Android clicks only when the Up ends a
			// press that began inside the view, and it starts long-press detection on Down.
			if (enabled && e.Action == MotionEventActions.Up)
				PerformClick ();
			return true;
		}

		/// <summary>A hover or other pointer event given to the view: its generic motion listener hears it.</summary>
		public bool DispatchGenericMotionEvent (MotionEvent e) => enabled && genericMotionListener != null && genericMotionListener.OnGenericMotion (this, e);

		#endregion

		#region Animation

		public Android.Views.Animations.Animation Animation { get; private set; }

		/// <summary>Nothing moves: the view keeps the animation until it is cleared.</summary>
		public void StartAnimation (Android.Views.Animations.Animation animation) => Animation = animation;

		public void ClearAnimation () => Animation = null;

		#endregion

		public ViewTreeObserver ViewTreeObserver => treeObserver ?? (treeObserver = new ViewTreeObserver ());

		#region Focus and window

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus)
			{
				HasFocus = hasFocus;
			}

			public bool HasFocus { get; }
		}

		public event EventHandler<FocusChangeEventArgs> FocusChange;

		internal void DispatchFocusChanged (bool gained) => FocusChange?.Invoke (this, new FocusChangeEventArgs (gained));

		public bool IsFocused => Window?.Focus == this;

		public virtual bool HasFocus => IsFocused;

		public bool RequestFocus ()
		{
			var w = Window;
			// Focusable is not checked, so any visible view in a window can take focus. Android
			// refuses focus to a view that is not focusable.
			if (w == null || visibility != ViewStates.Visible)
				return false;
			w.Focus = this;
			return true;
		}

		public void ClearFocus ()
		{
			var w = Window;
			if (w != null && w.Focus == this)
				w.Focus = null;
		}

		/// <summary>The window the view is shown in; null while detached.</summary>
		internal Window Window => (RootView as Window.Decor)?.Window;

		public IBinder WindowToken => RootView.windowToken;

		public bool IsAttachedToWindow => RootView.windowToken != null;

		public bool IsShown {
			get {
				for (View v = this; v != null; v = v.parent as View)
					if (v.visibility != ViewStates.Visible)
						return false;
				return IsAttachedToWindow;
			}
		}

		internal virtual void DispatchAttachedToWindow (bool attached)
		{
			if (attached)
				OnAttachedToWindow ();
			else
				OnDetachedFromWindow ();
		}

		protected virtual void OnAttachedToWindow ()
		{
		}

		protected virtual void OnDetachedFromWindow ()
		{
		}

		public bool Post (Action action) => new Handler (Looper.MainLooper).Post (action);

		public bool Post (Java.Lang.IRunnable action) => new Handler (Looper.MainLooper).Post (action);

		public bool PostDelayed (Action action, long delayMillis) => new Handler (Looper.MainLooper).PostDelayed (action, delayMillis);

		public bool PostDelayed (Java.Lang.IRunnable action, long delayMillis) => new Handler (Looper.MainLooper).PostDelayed (action, delayMillis);

		#endregion

		#region Finding views

		public View FindViewById (int id)
		{
			return id == NoId ? null : FindViewTraversal (id);
		}

		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;

		internal virtual View FindViewTraversal (int id) => Id == id ? this : null;

		public View FindViewWithTag (Java.Lang.Object tag) => FindViewWithTagTraversal (tag);

		internal virtual View FindViewWithTagTraversal (Java.Lang.Object tag) => tag != null && Equals (Tag, tag) ? this : null;

		#endregion

		public override string ToString () => GetType ().FullName + "{" + (Id != NoId ? Resources.System.Table.GetName (Id) ?? Id.ToString () : "") + "}";
	}
}
