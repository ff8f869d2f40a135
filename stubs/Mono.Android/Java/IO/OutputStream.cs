// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/OutputStream", DoNotGenerateAcw = true)]
	public abstract class OutputStream : Java.Lang.Object
	{
		public abstract void Write (byte[] buffer, int offset, int count);

		public virtual void Flush ()
		{
		}

		public virtual void Close ()
		{
		}
	}
}
