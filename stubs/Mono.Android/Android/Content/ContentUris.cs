// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Content
{
	public class ContentUris : Java.Lang.Object
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id)
		{
			return Android.Net.Uri.Parse (contentUri.ToString ().TrimEnd ('/') + "/" + id);
		}
	}
}
