// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A file by name is a file of the host; a descriptor belongs to no open device and takes the
// bytes without effect.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public class FileOutputStream : OutputStream
	{
		readonly System.IO.Stream stream;

		public FileOutputStream (string name)
		{
			try {
				stream = new System.IO.FileStream (name, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			} catch (System.IO.IOException e) {
				throw new FileNotFoundException (name + ": " + e.Message);
			} catch (System.UnauthorizedAccessException e) {
				throw new FileNotFoundException (name + ": " + e.Message);
			}
		}

		public FileOutputStream (FileDescriptor fdObj)
		{
			stream = System.IO.Stream.Null;
		}

		public override void Write (byte[] buffer, int offset, int count)
		{
			stream.Write (buffer, offset, count);
		}

		public override void Flush ()
		{
			stream.Flush ();
		}

		public override void Close ()
		{
			stream.Dispose ();
		}
	}
}
