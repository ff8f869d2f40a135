// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public static class IMenuItemExtensions
	{
		public static IMenuItem SetTitle (this IMenuItem self, string title) => self.SetTitle (new Java.Lang.String (title));
	}
}
