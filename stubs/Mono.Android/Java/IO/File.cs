// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File (string pathname)
		{
			path = pathname;
		}

		public string Path {
			get { return path; }
		}

		public string AbsolutePath {
			get { return System.IO.Path.GetFullPath (path); }
		}

		public override string ToString ()
		{
			return path;
		}
	}
}
