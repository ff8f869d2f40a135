// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Text
{
	public static class IEditableExtensions
	{
		public static IEditable Append (this IEditable self, string text) => self.Append (new Java.Lang.String (text));

		public static IEditable Insert (this IEditable self, int where, string text) => self.Insert (where, new Java.Lang.String (text));

		public static IEditable Replace (this IEditable self, int st, int en, string text) => self.Replace (st, en, new Java.Lang.String (text));
	}
}
