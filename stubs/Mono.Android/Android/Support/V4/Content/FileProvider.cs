// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The support library's file provider: a file's content URI under the provider's authority.
namespace Android.Support.V4.Content
{
	public class FileProvider : Java.Lang.Object
	{
		public static Android.Net.Uri GetUriForFile (Android.Content.Context context, string authority, Java.IO.File file)
		{
			return Android.Net.Uri.Parse ("content://" + authority + "/root" + file.AbsolutePath);
		}
	}
}
