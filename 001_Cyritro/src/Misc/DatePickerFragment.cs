/*
 * Shows a date picker dialog started at the fragment's date. The picked date is passed to the
 * callback, optionally keeping the start value's hour and minute. Every second OnDateSet call is
 * dropped through SkipCallback.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Evteza;
using static Android.App.DatePickerDialog;

namespace Cyritro.Misc
{
    public class DatePickerFragment : BaseDateTimePickerFragment, IOnDateSetListener
    {
        /// <summary>
        /// The constructor is private, so instances come only from NewInstance. The default theme
        /// of -1 is passed unchanged to the dialog.
        /// </summary>
        private DatePickerFragment(System.Action<System.DateTime> onDateSelected, System.DateTime? dateTime, int theme = -1, bool preserveDateTime = false) : base(onDateSelected, dateTime, theme, preserveDateTime)
        {
        }

        public static DatePickerFragment NewInstance(System.Action<System.DateTime> onDateSelected, System.DateTime? dateTime, int theme = -1, bool preserveDateTime = false)
        {
            var frag = new DatePickerFragment(onDateSelected, dateTime, theme, preserveDateTime);

            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android months are zero-based, so March (3) is passed as 2.
            return new DatePickerDialog(Activity, theme, this, dateTime.Year, dateTime.Month - 1, dateTime.Day);
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Only the 1st, 3rd, 5th and later odd-numbered callbacks reach the handler.
            if (SkipCallback()) return;
            // The month is shifted back by +1. With preserveDateTime the hour and minute come from
            // the start value and seconds are 0; otherwise the result is midnight.
            System.DateTime dt = (preserveDateTime) ? new System.DateTime(year, monthOfYear + 1, dayOfMonth, dateTime.Hour, dateTime.Minute, 0) :
                                               new System.DateTime(year, monthOfYear + 1, dayOfMonth);

            OnDateSelectedHandler(dt);
        }
    }
}
