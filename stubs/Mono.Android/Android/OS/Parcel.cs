// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.OS
{
	public sealed class Parcel : Java.Lang.Object
	{
	}
}
