// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;
using Android.Content.PM;

namespace Android.Support.V4.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		public static Android.Graphics.Drawables.Drawable GetDrawable (Context context, int id) => context.Resources.GetDrawable (id);

		public static int GetColor (Context context, int id) => context.Resources.GetColor (id).ToArgb ();

		public static Permission CheckSelfPermission (Context context, string permission) => context.CheckSelfPermission (permission);
	}
}
