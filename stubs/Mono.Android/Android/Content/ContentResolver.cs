// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device's content providers hold nothing the app can read: a query finds no provider
// (null) and a delete removes no rows.
using Android.Database;

namespace Android.Content
{
	public abstract class ContentResolver : Java.Lang.Object
	{
		internal static ContentResolver Instance { get; } = new DeviceContentResolver ();

		sealed class DeviceContentResolver : ContentResolver
		{
		}

		public ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) => null;

		public int Delete (Android.Net.Uri url, string where, string [] selectionArgs) => 0;
	}
}
