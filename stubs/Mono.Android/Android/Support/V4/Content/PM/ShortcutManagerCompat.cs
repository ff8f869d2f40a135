// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The host has no launcher to pin shortcuts on.
using Android.Content;

namespace Android.Support.V4.Content.PM
{
	public class ShortcutManagerCompat : Java.Lang.Object
	{
		public static bool IsRequestPinShortcutSupported (Context context) => false;

		public static bool RequestPinShortcut (Context context, ShortcutInfoCompat shortcut, IntentSender callback) => false;
	}
}
