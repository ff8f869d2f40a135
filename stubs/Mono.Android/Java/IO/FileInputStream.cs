// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A descriptor here belongs to no open device, so reading it finds the end at once.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/FileInputStream", DoNotGenerateAcw = true)]
	public class FileInputStream : InputStream
	{
		public FileInputStream (FileDescriptor fdObj)
		{
		}

		public override int Read (byte[] b, int off, int len)
		{
			return -1;
		}
	}
}
