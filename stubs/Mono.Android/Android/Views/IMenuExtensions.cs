// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Views
{
	public static class IMenuExtensions
	{
		public static IMenuItem Add (this IMenu self, string title) => self.Add (new Java.Lang.String (title));

		public static IMenuItem Add (this IMenu self, int groupId, int itemId, int order, string title) => self.Add (groupId, itemId, order, new Java.Lang.String (title));

		public static ISubMenu AddSubMenu (this IMenu self, string title) => self.AddSubMenu (new Java.Lang.String (title));
	}
}
