// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	/// <summary>
	/// Starts at the local time now; an out-of-range Hour or Minute is ignored, where Android
	/// clamps it.
	/// </summary>
	public class TimePicker : FrameLayout
	{
		int hour = DateTime.Now.Hour, minute = DateTime.Now.Minute;

		public TimePicker (Context context) : base (context)
		{
		}

		public TimePicker (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public TimePicker (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected TimePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public bool Is24HourView { get; private set; }

		public void SetIs24HourView (Java.Lang.Boolean is24HourView) => Is24HourView = is24HourView != null && is24HourView.BooleanValue ();

		public int Hour {
			get => hour;
			set {
				if (value >= 0 && value <= 23)
					hour = value;
			}
		}

		public int Minute {
			get => minute;
			set {
				if (value >= 0 && value <= 59)
					minute = value;
			}
		}
	}
}
