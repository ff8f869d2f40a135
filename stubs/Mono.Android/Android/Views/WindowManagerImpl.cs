// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The screen: the root views shown, bottom first (activity windows, their dialogs, then views the
// app added itself). The top one is what the user sees and touches.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;

namespace Android.Views
{
	public sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public static WindowManagerImpl Instance { get; } = new WindowManagerImpl ();

		readonly List<View> roots = new List<View> ();

		WindowManagerImpl ()
		{
		}

		public Display DefaultDisplay => Display.Default;

		/// <summary>The root views shown, bottom first.</summary>
		public IList<View> Roots => roots.ToList ();

		public View Top => roots.LastOrDefault ();

		/// <summary>The window of a root view, or null for a view the app added itself.</summary>
		public static Window WindowOf (View root) => (root as Window.Decor)?.Window;

		internal bool Contains (View root) => roots.Contains (root);

		public void AddView (View view, ViewGroup.LayoutParams @params)
		{
			if (roots.Contains (view))
				return;
			view.LayoutParameters = @params;
			int at = roots.Count;
			if (view is Window.Decor)
				while (at > 0 && !(roots [at - 1] is Window.Decor))
					at--;
			roots.Insert (at, view);
			view.windowToken = new Binder ();
			view.DispatchAttachedToWindow (true);
		}

		public void RemoveView (View view)
		{
			if (!roots.Remove (view))
				return;
			view.DispatchAttachedToWindow (false);
			view.windowToken = null;
		}

		public void UpdateViewLayout (View view, ViewGroup.LayoutParams @params)
		{
			view.LayoutParameters = @params;
		}

		/// <summary>Puts the activity's window and its dialogs above the other windows, below views the app added itself.</summary>
		internal void BringToFront (Activity activity)
		{
			// The activity's own window goes under the dialogs made in it, even when they were shown first.
			var mine = roots.Where (r => r is Window.Decor d && d.Window.Owner == activity).OrderBy (r => ((Window.Decor) r).Window.Callback == activity ? 0 : 1).ToList ();
			var overlays = roots.Where (r => !(r is Window.Decor)).ToList ();
			roots.RemoveAll (r => mine.Contains (r) || overlays.Contains (r));
			roots.AddRange (mine);
			roots.AddRange (overlays);
		}
	}
}
