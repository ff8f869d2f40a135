// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// A horizontal LinearLayout row whose layout params hold no column index or span, which
	/// Android's TableRow params carry.
	/// </summary>
	public class TableRow : LinearLayout
	{
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams () : base (MatchParent, WrapContent)
			{
			}

			public LayoutParams (int w, int h) : base (w, h)
			{
			}

			public LayoutParams (int w, int h, float initWeight) : base (w, h, initWeight)
			{
			}

			public LayoutParams (ViewGroup.LayoutParams p) : base (p)
			{
			}

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
			}
		}

		public TableRow (Context context) : base (context)
		{
			Orientation = Orientation.Horizontal;
		}

		public TableRow (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Orientation = Orientation.Horizontal;
		}

		protected TableRow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams ();
	}
}
