// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.

namespace Android.OS
{
	public class ParcelFileDescriptor : Java.Lang.Object
	{
		public virtual Java.IO.FileDescriptor FileDescriptor { get; }

		public virtual void Close ()
		{
		}
	}
}
