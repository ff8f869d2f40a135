// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.IO;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/InputStreamReader", DoNotGenerateAcw = true)]
	public class InputStreamReader : Reader
	{
		readonly StreamReader reader;

		public InputStreamReader (Stream @in)
		{
			reader = new StreamReader (@in);
		}

		public override int Read ()
		{
			return reader.Read ();
		}

		public override void Close ()
		{
			reader.Dispose ();
		}
	}
}
