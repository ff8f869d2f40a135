// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// HTML made plain text: line breaks and paragraphs kept, tags dropped, entities decoded.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
	public class Html : Java.Lang.Object
	{
		Html ()
		{
		}

		public static ISpanned FromHtml (string source) => FromHtml (source, FromHtmlOptions.ModeLegacy);

		public static ISpanned FromHtml (string source, FromHtmlOptions flags)
		{
			var s = Regex.Replace (source ?? "", @"\s+", " ");
			string para = flags == FromHtmlOptions.ModeLegacy ? "\n\n" : "\n";
			s = Regex.Replace (s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"</?(p|div|h[1-6])(\s[^>]*)?>", para, RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"<[^>]*>", "");
			s = Regex.Replace (s, @"\n{3,}", "\n\n").Trim ('\n');
			return new SpannableString (WebUtility.HtmlDecode (s));
		}
	}
}
