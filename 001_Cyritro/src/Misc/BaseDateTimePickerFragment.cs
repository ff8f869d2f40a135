/*
 * Holds the state shared by the date and time picker dialog fragments: the callback, the start
 * value, the dialog theme and whether the unpicked part of the start value is kept. It also holds
 * a counter that lets only every other picker callback through.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Evteza;
using System;

namespace Cyritro.Misc
{
    public abstract class BaseDateTimePickerFragment : DialogFragment
    {
        /// <summary>
        /// The constructor replaces this no-op default with the callback it is given.
        /// </summary>
        protected System.Action<DateTime> OnDateSelectedHandler = new System.Action<DateTime>(a => { });
        protected DateTime dateTime;
        protected int theme;
        protected bool preserveDateTime;
        private int callbackCounter;

        protected BaseDateTimePickerFragment(System.Action<DateTime> onDateSelected, DateTime? dateTime, int theme, bool preserveDateTime)
        {
            this.OnDateSelectedHandler = onDateSelected;
            // With no value given, the picker starts at Clock.Now.
            this.dateTime = dateTime.HasValue ? dateTime.Value : Clock.Now;
            this.theme = theme;
            this.preserveDateTime = preserveDateTime;
        }

        public void Show(FragmentManager f)
        {
            // The fragment tag is the runtime type name, for example "DatePickerFragment" or
            // "TimePickerFragment".
            Show(f, GetType().Name);
        }
        
        protected bool SkipCallback()
        {
            // The counter starts at 0. Call 1 sees 0 and passes, call 2 sees 1 and is skipped,
            // call 3 sees 2 and passes.
            return (callbackCounter++ % 2 != 0);
        }
    }
}
