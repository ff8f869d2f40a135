// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.Text;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/BufferedReader", DoNotGenerateAcw = true)]
	public class BufferedReader : Reader
	{
		readonly Reader @in;
		bool skipLF;

		public BufferedReader (Reader @in)
		{
			this.@in = @in;
		}

		public override int Read ()
		{
			int c = @in.Read ();
			if (skipLF && c == '\n')
				c = @in.Read ();
			skipLF = false;
			return c;
		}

		/// <summary>The next line without its terminator ("\n", "\r" or "\r\n"), or null at the end.</summary>
		public virtual string ReadLine ()
		{
			var line = new StringBuilder ();
			int c;
			bool any = false;
			while ((c = Read ()) != -1) {
				any = true;
				if (c == '\n')
					return line.ToString ();
				if (c == '\r') {
					skipLF = true;
					return line.ToString ();
				}
				line.Append ((char) c);
			}
			return any ? line.ToString () : null;
		}

		public override void Close ()
		{
			@in.Close ();
		}
	}
}
