/*
 * Supplies fixed formats: dates as month abbreviation, day and year, and times as 24-hour hours
 * and minutes.
 */
namespace Cyritro
{
    public class DateTimeFormtSetting : IDateTimeFormtSetting
    {
        public string DateFormat {
            get { return "MMM-dd-yyyy"; }
        }

        public string TimeFormat {
            get { return "HH:mm"; }
        }
    }
}
