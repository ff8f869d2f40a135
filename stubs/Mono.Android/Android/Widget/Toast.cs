// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A toast shown is written out as a notice by the host.
using Android.App;
using Android.Content;

namespace Android.Widget
{
	public class Toast : Java.Lang.Object
	{
		readonly string text;

		Toast (string text)
		{
			this.text = text;
		}

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (context.Resources.GetString (resId));

		public void Show () => ActivityThread.Notice ("toast: " + text);
	}
}
