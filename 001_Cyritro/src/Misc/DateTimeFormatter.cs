/*
 * Builds .NET date and time format strings from the device's locale patterns. It takes Android's
 * date or time format and adjusts the AM/PM marker and the day-of-week letter for .NET.
 */
using Android.App;
using Android.Text.Format;
using Java.Text;

namespace Cyritro.Misc
{
    public class DateTimeFormatter : IDateTimeFormtSetting
    {
        private readonly Android.App.Application application;

        public enum Options { Date, Time };

        public DateTimeFormatter(Android.App.Application application)
        {
            this.application = application;
        }

        string GetLocalDateTimeFormat(Options option = Options.Date)
        {
            Java.Text.DateFormat dateFormat;
            if (option == Options.Date)
                dateFormat = Android.Text.Format.DateFormat.GetDateFormat(application.ApplicationContext);
            else
                dateFormat = Android.Text.Format.DateFormat.GetTimeFormat(application.ApplicationContext);

            // This cast requires the platform to return a SimpleDateFormat; any other DateFormat
            // type raises InvalidCastException.
            string dateTimeFormat = ((SimpleDateFormat)dateFormat).ToLocalizedPattern();
            
            if (option == Options.Time)
            {
                // Check whether this device is 12 hour or 24 hour clock.
                if (dateTimeFormat.EndsWith("a") || dateTimeFormat.EndsWith("A"))
                {
                    // Only a trailing marker is converted. For example, "h:mm a" becomes "h:mm "
                    // plus "tt", which gives "h:mm tt". A 24-hour pattern such as "HH:mm" is left
                    // unchanged.
                    dateTimeFormat = dateTimeFormat.Remove(dateTimeFormat.Length - 1, 1);
                    dateTimeFormat += "tt";
                }
            }
            else
            {
                // Each "E" character is replaced by the .NET abbreviated day name specifier "ddd".
                dateTimeFormat = dateTimeFormat.Replace("E", "ddd");
            }

            return dateTimeFormat;
        }

        /// <summary>
        /// Both properties rebuild the pattern on every read, so a change to the device setting is
        /// picked up.
        /// </summary>
        public string DateFormat => GetLocalDateTimeFormat(Options.Date);

        public string TimeFormat => GetLocalDateTimeFormat(Options.Time);
    }
}
