// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Each view keeps its own observer; a scroll is told to the observers of the view and of each
// view above it, so a listener added before the view was attached still hears it.
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views
{
	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		public interface IOnScrollChangedListener : IJavaObject
		{
			void OnScrollChanged ();
		}

		readonly List<IOnScrollChangedListener> scrollListeners = new List<IOnScrollChangedListener> ();

		internal ViewTreeObserver ()
		{
		}

		public void AddOnScrollChangedListener (IOnScrollChangedListener listener) => scrollListeners.Add (listener);

		public void DispatchOnScrollChanged ()
		{
			foreach (var l in scrollListeners.ToArray ())
				l.OnScrollChanged ();
		}

		/// <summary>Tells the observers of the view and of the views above it.</summary>
		internal static void ScrollChangedAt (View view)
		{
			for (var v = view; v != null; v = v.Parent as View)
				v.treeObserver?.DispatchOnScrollChanged ();
		}
	}
}
