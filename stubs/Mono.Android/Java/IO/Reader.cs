// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Reader", DoNotGenerateAcw = true)]
	public abstract class Reader : Java.Lang.Object
	{
		/// <summary>The next character, or -1 at the end.</summary>
		public abstract int Read ();

		public virtual void Close ()
		{
		}
	}
}
