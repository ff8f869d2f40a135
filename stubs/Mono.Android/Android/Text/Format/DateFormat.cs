// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device's clock and date style: the host's culture.
using System.Globalization;
using Android.Content;

namespace Android.Text.Format
{
	public class DateFormat : Java.Lang.Object
	{
		public DateFormat ()
		{
		}

		public static bool Is24HourFormat (Context context) => !CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains ("h");

		public static Java.Text.DateFormat GetTimeFormat (Context context) => new Java.Text.SimpleDateFormat (Is24HourFormat (context) ? "HH:mm" : "h:mm a");

		public static Java.Text.DateFormat GetDateFormat (Context context) => new Java.Text.SimpleDateFormat (CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace ("tt", "a"));
	}
}
