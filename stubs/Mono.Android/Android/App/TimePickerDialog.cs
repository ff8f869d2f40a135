// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// An alert dialog holding a time picker; OK reports the picked time to the listener and the TimeSet event.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
	public class TimePickerDialog : AlertDialog
	{
		readonly IOnTimeSetListener listener;

		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
			: this (context, 0, null, hourOfDay, minute, is24HourView)
		{
			TimeSet += callBack;
		}

		public TimePickerDialog (Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView)
			: this (context, 0, listener, hourOfDay, minute, is24HourView)
		{
		}

		public TimePickerDialog (Context context, int themeResId, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView)
			: base (context, themeResId)
		{
			this.listener = listener;
			TimePicker = new TimePicker (Context) { Hour = hourOfDay, Minute = minute };
			TimePicker.SetIs24HourView (Java.Lang.Boolean.ValueOf (is24HourView));
			SetView (TimePicker);
			// The button labels are fixed English text here, while Android's dialog takes its OK
			// and Cancel labels from localized system resources.
			SetButton ((int) DialogButtonType.Positive, "OK", (s, e) => {
				listener?.OnTimeSet (TimePicker, TimePicker.Hour, TimePicker.Minute);
				TimeSet?.Invoke (this, new TimeSetEventArgs (TimePicker, TimePicker.Hour, TimePicker.Minute));
			});
			SetButton ((int) DialogButtonType.Negative, "Cancel", (s, e) => Cancel ());
		}

		internal TimePicker TimePicker { get; }

		public event EventHandler<TimeSetEventArgs> TimeSet;

		public interface IOnTimeSetListener : IJavaObject
		{
			void OnTimeSet (TimePicker view, int hourOfDay, int minute);
		}

		public class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (TimePicker view, int hourOfDay, int minute)
			{
				View = view;
				HourOfDay = hourOfDay;
				Minute = minute;
			}

			public TimePicker View { get; }

			public int HourOfDay { get; }

			public int Minute { get; }
		}
	}
}
