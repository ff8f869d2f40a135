// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A window is a decor view holding the content frame (android:id/content); it is shown by adding
// the decor to the window manager. The window keeps which view has focus.
using System;
using Android.App;
using Android.Content;

namespace Android.Views
{
	/// <summary>
	/// This class is concrete here, with a public constructor that builds its own decor; Android's
	/// Window is abstract.
	/// </summary>
	public class Window : Java.Lang.Object
	{
		internal sealed class Decor : Android.Widget.FrameLayout
		{
			public Decor (Window window) : base (window.Context)
			{
				Window = window;
			}

			internal new Window Window { get; }
		}

		readonly Decor decor;
		readonly Android.Widget.FrameLayout content;
		View focus;

		public Window (Context context)
		{
			Context = context;
			decor = new Decor (this);
			content = new Android.Widget.FrameLayout (context) { Id = Android.Resource.Id.Content };
			decor.AddView (content, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		public Context Context { get; }

		public View DecorView => decor;

		internal ViewGroup ContentParent => content;

		/// <summary>The activity the window belongs to (its own, or the one a dialog was made in).</summary>
		internal Activity Owner {
			get {
				for (var c = Context; c != null; c = (c as ContextWrapper)?.BaseContext)
					if (c is Activity a)
						return a;
				return null;
			}
		}

		public string Title { get; set; }

		/// <summary>The activity or dialog the window is for.</summary>
		internal Java.Lang.Object Callback { get; set; }

		public IWindowManager WindowManager => WindowManagerImpl.Instance;

		internal View Focus {
			get => focus;
			set {
				if (focus == value)
					return;
				var old = focus;
				focus = value;
				old?.DispatchFocusChanged (false);
				value?.DispatchFocusChanged (true);
			}
		}

		public View CurrentFocus => focus;

		public void SetContentView (int layoutResID)
		{
			content.RemoveAllViews ();
			LayoutInflater.From (Context).Inflate (layoutResID, content, true);
		}

		public void SetContentView (View view)
		{
			SetContentView (view, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		public void SetContentView (View view, ViewGroup.LayoutParams @params)
		{
			content.RemoveAllViews ();
			content.AddView (view, @params);
		}

		public void AddContentView (View view, ViewGroup.LayoutParams @params)
		{
			content.AddView (view, @params);
		}

		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		public void AddFlags (WindowManagerFlags flags) => Attributes.Flags |= flags;

		public void ClearFlags (WindowManagerFlags flags) => Attributes.Flags &= ~flags;

		public void SetSoftInputMode (SoftInput mode) => Attributes.SoftInputMode = mode;

		public void SetGravity (GravityFlags gravity) => Attributes.Gravity = gravity;

		public void SetType (WindowManagerTypes type) => Attributes.Type = type;

		public void SetDimAmount (float amount) => Attributes.DimAmount = amount;

		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable drawable) => decor.Background = drawable;

		/// <summary>
		/// Every feature is accepted and none takes effect here; Android applies the feature and
		/// throws if content has already been added.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId) => true;

		public View FindViewById (int id) => decor.FindViewById (id);

		public T FindViewById<T> (int id) where T : View => decor.FindViewById (id) as T;

		internal bool IsShown => WindowManagerImpl.Instance.Contains (decor);

		internal void Show () => WindowManagerImpl.Instance.AddView (decor, decor.LayoutParameters ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

		internal void Hide ()
		{
			if (IsShown)
				WindowManagerImpl.Instance.RemoveView (decor);
		}
	}
}
