/*
 * Shows a time picker dialog started at the fragment's hour and minute. The picked time is passed
 * to the callback, combined with either the start value's date or today's date. Every second
 * OnTimeSet call is dropped through SkipCallback.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Evteza;

namespace Cyritro.Misc
{
    public class TimePickerFragment : BaseDateTimePickerFragment, TimePickerDialog.IOnTimeSetListener
    {
        bool is24HourView;

        /// <summary>
        /// is24HourView only chooses the dialog's clock style; the value passed back is a DateTime
        /// either way.
        /// </summary>
        private TimePickerFragment(System.Action<System.DateTime> onDateSelected, System.DateTime? dateTime, bool is24HourView, int theme = -1, bool preserveDateTime = false) : base(onDateSelected, dateTime, theme, preserveDateTime)
        {
            this.is24HourView = is24HourView;
        }

        public static TimePickerFragment NewInstance(System.Action<System.DateTime> onDateSelected, System.DateTime? dateTime, bool is24HourView, int theme = -1 , bool preserveDateTime = false)
        {
            var frag = new TimePickerFragment(onDateSelected, dateTime, is24HourView, theme, preserveDateTime);
          
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new TimePickerDialog(Activity, theme, this, dateTime.Hour, dateTime.Minute, is24HourView);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            // Only the 1st, 3rd, 5th and later odd-numbered callbacks reach the handler.
            if (SkipCallback()) return;
            System.DateTime _today = System.DateTime.Today;
            // With preserveDateTime the date comes from the start value; otherwise it is
            // System.DateTime.Today, not Clock. Seconds are always 0.
            System.DateTime dt = (preserveDateTime) ? new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, hourOfDay, minute, 0) :
                                                      new System.DateTime(_today.Year, _today.Month, _today.Day, hourOfDay, minute, 0);
            OnDateSelectedHandler(dt);
        }
    }
}
