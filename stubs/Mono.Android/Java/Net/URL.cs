// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed class URL : Java.Lang.Object
	{
		readonly System.Uri uri;

		public URL (string spec)
		{
			if (!System.Uri.TryCreate (spec, System.UriKind.Absolute, out uri))
				throw new MalformedURLException ("no protocol: " + spec);
		}

		public URLConnection OpenConnection ()
		{
			return new HttpURLConnection (uri);
		}

		public override string ToString ()
		{
			return uri.OriginalString;
		}
	}
}
