// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.

namespace Android.App
{
	public sealed class PendingIntent : Java.Lang.Object
	{
	}
}
