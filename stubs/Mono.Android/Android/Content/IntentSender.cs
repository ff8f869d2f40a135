// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Content
{
	public class IntentSender : Java.Lang.Object
	{
	}
}
