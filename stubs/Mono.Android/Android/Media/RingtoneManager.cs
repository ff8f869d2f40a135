// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;

namespace Android.Media
{
	/// <summary>
	/// Unknown types and All get the ringtone uri; Android gives null there.
	/// </summary>
	public class RingtoneManager : Java.Lang.Object
	{
		public static Android.Net.Uri GetDefaultUri (RingtoneType type)
		{
			switch (type) {
			case RingtoneType.Alarm:
				return Android.Net.Uri.Parse ("content://settings/system/alarm_alert");
			case RingtoneType.Notification:
				return Android.Net.Uri.Parse ("content://settings/system/notification_sound");
			default:
				return Android.Net.Uri.Parse ("content://settings/system/ringtone");
			}
		}

		public static Ringtone GetRingtone (Context context, Android.Net.Uri ringtoneUri)
		{
			return ringtoneUri == null ? null : new Ringtone (ringtoneUri);
		}
	}
}
