// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/InputStream", DoNotGenerateAcw = true)]
	public abstract class InputStream : Java.Lang.Object
	{
		/// <summary>Bytes read into b from off, or -1 at the end of the stream.</summary>
		public abstract int Read (byte[] b, int off, int len);

		public virtual void Close ()
		{
		}
	}
}
