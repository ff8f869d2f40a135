// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public sealed class Space : View
	{
		public Space (Context context) : base (context)
		{
		}

		public Space (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public Space (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			if (Visibility == ViewStates.Visible)
				Visibility = ViewStates.Invisible;
		}
	}
}
