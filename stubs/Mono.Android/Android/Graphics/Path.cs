// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is drawn: a path keeps nothing.
namespace Android.Graphics
{
	public class Path : Java.Lang.Object
	{
		public Path ()
		{
		}

		public void MoveTo (float x, float y)
		{
		}

		public void LineTo (float x, float y)
		{
		}
	}
}
