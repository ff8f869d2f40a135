// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An alert dialog holding a date picker (months count from 0); OK reports the picked date to the
// listener and the DateSet event.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
	public class DatePickerDialog : AlertDialog
	{
		readonly IOnDateSetListener listener;

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
			: this (context, 0, null, year, monthOfYear, dayOfMonth)
		{
			DateSet += callBack;
		}

		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth)
			: this (context, 0, listener, year, monthOfYear, dayOfMonth)
		{
		}

		public DatePickerDialog (Context context, int themeResId, IOnDateSetListener listener, int year, int monthOfYear, int dayOfMonth)
			: base (context, themeResId)
		{
			this.listener = listener;
			DatePicker = new DatePicker (Context);
			DatePicker.UpdateDate (year, monthOfYear, dayOfMonth);
			SetView (DatePicker);
			// The button labels are fixed English text in this stub, unlike Android, which takes
			// the OK and Cancel labels from its localized resources.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) => {
				listener?.OnDateSet (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
				DateSet?.Invoke (this, new DateSetEventArgs (DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth));
			});
			SetButton ((int) DialogButtonType.Negative, "Cancel", (s, e) => Cancel ());
		}

		internal DatePicker DatePicker { get; }

		public event EventHandler<DateSetEventArgs> DateSet;

		public interface IOnDateSetListener : IJavaObject
		{
			void OnDateSet (DatePicker view, int year, int month, int dayOfMonth);
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (DatePicker view, int year, int monthOfYear, int dayOfMonth)
			{
				View = view;
				Year = year;
				MonthOfYear = monthOfYear;
				DayOfMonth = dayOfMonth;
			}

			public DatePicker View { get; }

			public int Year { get; }

			public int MonthOfYear { get; }

			public int DayOfMonth { get; }

			public DateTime Date => new DateTime (Year, MonthOfYear + 1, DayOfMonth);
		}
	}
}
