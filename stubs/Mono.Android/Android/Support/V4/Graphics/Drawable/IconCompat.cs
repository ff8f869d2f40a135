// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;

namespace Android.Support.V4.Graphics.Drawable
{
	public class IconCompat : Java.Lang.Object
	{
		IconCompat (int resId)
		{
			ResId = resId;
		}

		internal int ResId { get; }

		public static IconCompat CreateWithResource (Context context, int resId) => new IconCompat (resId);
	}
}
