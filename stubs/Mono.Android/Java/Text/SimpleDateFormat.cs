// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Text
{
	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public class SimpleDateFormat : DateFormat
	{
		readonly string pattern;

		public SimpleDateFormat (string pattern)
		{
			this.pattern = pattern;
		}

		public string ToLocalizedPattern ()
		{
			return pattern;
		}
	}
}
