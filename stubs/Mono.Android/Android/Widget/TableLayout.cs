// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// A vertical LinearLayout whose children always fill the width; unlike Android's TableLayout,
	/// it sizes no shared columns.
	/// </summary>
	public class TableLayout : LinearLayout
	{
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams () : base (MatchParent, WrapContent)
			{
			}

			public LayoutParams (int w, int h) : base (MatchParent, h)
			{
			}

			public LayoutParams (int w, int h, float initWeight) : base (MatchParent, h, initWeight)
			{
			}

			public LayoutParams (ViewGroup.LayoutParams p) : base (p)
			{
				Width = MatchParent;
			}

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
				Width = MatchParent;
			}
		}

		public TableLayout (Context context) : base (context)
		{
			Orientation = Orientation.Vertical;
		}

		public TableLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Orientation = Orientation.Vertical;
		}

		protected TableLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams ();
	}
}
