// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The media provider's tables, by their content URIs.
namespace Android.Provider
{
	public sealed class MediaStore : Java.Lang.Object
	{
		public sealed class Audio : Java.Lang.Object
		{
			public sealed class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse ("content://media/external/audio/media");
			}
		}

		public sealed class Images : Java.Lang.Object
		{
			public sealed class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse ("content://media/external/images/media");
			}
		}

		public sealed class Video : Java.Lang.Object
		{
			public sealed class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri => Android.Net.Uri.Parse ("content://media/external/video/media");
			}
		}
	}
}
