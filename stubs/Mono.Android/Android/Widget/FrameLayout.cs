// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new MarginLayoutParams (Context, attrs);

		/// <summary>
		/// Empty here, so children get no positions; Android places each by its gravity.
		/// </summary>
		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}
	}
}
