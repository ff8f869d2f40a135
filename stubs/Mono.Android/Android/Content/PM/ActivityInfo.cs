// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Content.PM
{
	public class ActivityInfo : PackageItemInfo
	{
		public ApplicationInfo ApplicationInfo { get; set; }
	}
}
