// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Content.PM
{
	public class ResolveInfo : Java.Lang.Object
	{
		public ActivityInfo ActivityInfo { get; set; }

		public override string ToString () => "ResolveInfo{" + (ActivityInfo == null ? "" : ActivityInfo.PackageName + "/" + ActivityInfo.Name) + "}";
	}
}
