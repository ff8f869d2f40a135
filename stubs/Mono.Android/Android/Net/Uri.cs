// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Net
{
	/// <summary>
	/// Keeps the text as given and splits it on each property read without decoding percent
	/// escapes; FromFile does not escape the path.
	/// </summary>
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString) => uriString == null ? null : new Uri (uriString);

		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);

		public string Scheme {
			get {
				int i = text.IndexOf (':');
				return i > 0 ? text.Substring (0, i) : null;
			}
		}

		public string SchemeSpecificPart => Scheme == null ? text : text.Substring (Scheme.Length + 1);

		public string Authority {
			get {
				var s = SchemeSpecificPart;
				if (!s.StartsWith ("//"))
					return null;
				int i = s.IndexOfAny (new [] { '/', '?', '#' }, 2);
				return i < 0 ? s.Substring (2) : s.Substring (2, i - 2);
			}
		}

		public string Path {
			get {
				var s = SchemeSpecificPart;
				if (s.StartsWith ("//")) {
					int i = s.IndexOf ('/', 2);
					s = i < 0 ? "" : s.Substring (i);
				}
				int q = s.IndexOfAny (new [] { '?', '#' });
				return q < 0 ? s : s.Substring (0, q);
			}
		}

		public override string ToString () => text;

		public override bool Equals (object obj) => obj is Uri u && u.text == text;

		public override int GetHashCode () => text.GetHashCode ();
	}
}
