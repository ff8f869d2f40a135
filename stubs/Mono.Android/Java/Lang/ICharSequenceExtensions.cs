// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Java.Lang
{
	public static class ICharSequenceExtensions
	{
		public static string SubSequence (this ICharSequence self, int start, int end)
		{
			return self.SubSequenceFormatted (start, end)?.ToString ();
		}
	}
}
