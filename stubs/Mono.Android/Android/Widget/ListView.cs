// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context)
		{
		}

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public bool ItemsCanFocus { get; set; }

		/// <summary>
		/// Leaves DividerHeight as it is; Android sets it to the drawable's intrinsic height, or 0
		/// for null.
		/// </summary>
		public Drawable Divider { get; set; }

		public int DividerHeight { get; set; }

		public override bool PerformItemClick (View view, int position, long id)
		{
			if (Adapter != null && !Adapter.IsEnabled (position))
				return false;
			return base.PerformItemClick (view, position, id);
		}
	}
}
