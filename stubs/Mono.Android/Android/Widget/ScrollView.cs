// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is measured, so a scroll is not held to the child's height; it only stays at or above 0.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context)
		{
		}

		public ScrollView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public ScrollView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected ScrollView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override void AddView (View child, int index, ViewGroup.LayoutParams @params)
		{
			if (ChildCount > 0)
				throw new Java.Lang.IllegalStateException ("ScrollView can host only one direct child");
			base.AddView (child, index, @params);
		}

		public override void ScrollTo (int x, int y) => base.ScrollTo (0, Math.Max (0, y));
	}
}
