// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The row of tab indicators: a tap on one selects its tab.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// Lays out tab indicators in a row and reports taps on them to the tab host through Selected.
	/// </summary>
	public class TabWidget : LinearLayout
	{
		sealed class TabClickListener : Java.Lang.Object, View.IOnClickListener
		{
			readonly TabWidget owner;
			readonly View indicator;

			public TabClickListener (TabWidget owner, View indicator)
			{
				this.owner = owner;
				this.indicator = indicator;
			}

			public void OnClick (View v)
			{
				// The index is looked up when the tab is tapped; Android fixes each listener's
				// index when its view is added.
				int index = owner.IndexOfChild (indicator);
				if (index >= 0)
					owner.Selected?.Invoke (index);
			}
		}

		int selected = -1;

		/// <summary>Told the index of a tapped tab (the tab host listens).</summary>
		internal Action<int> Selected;

		public TabWidget (Context context) : base (context)
		{
		}

		public TabWidget (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public TabWidget (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected TabWidget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override void AddView (View child, int index, ViewGroup.LayoutParams @params)
		{
			if (child.LayoutParameters == null)
				@params = new LinearLayout.LayoutParams (0, ViewGroup.LayoutParams.MatchParent, 1f);
			child.Focusable = true;
			child.Clickable = true;
			base.AddView (child, index, @params);
			child.SetOnClickListener (new TabClickListener (this, child));
		}

		public override void RemoveAllViews ()
		{
			base.RemoveAllViews ();
			selected = -1;
		}

		public void SetCurrentTab (int index)
		{
			if (index < 0 || index >= ChildCount || index == selected)
				return;
			if (selected >= 0 && selected < ChildCount)
				GetChildAt (selected).Selected = false;
			selected = index;
			GetChildAt (selected).Selected = true;
		}
	}
}
