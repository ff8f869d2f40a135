// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Keeps the date it shows (month 0-11, as on Android).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	public class DatePicker : FrameLayout
	{
		DateTime date = DateTime.Today;

		public DatePicker (Context context) : base (context)
		{
		}

		public DatePicker (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public DatePicker (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected DatePicker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int Year => date.Year;

		public int Month => date.Month - 1;

		public int DayOfMonth => date.Day;

		public void UpdateDate (int year, int month, int dayOfMonth) => date = new DateTime (year, month + 1, dayOfMonth);
	}
}
