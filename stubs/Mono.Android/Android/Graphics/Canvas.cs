// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is drawn.
namespace Android.Graphics
{
	public class Canvas : Java.Lang.Object
	{
		public Canvas ()
		{
		}

		public Canvas (Bitmap bitmap)
		{
		}

		public void DrawCircle (float cx, float cy, float radius, Paint paint)
		{
		}

		public void DrawText (string text, float x, float y, Paint paint)
		{
		}

		public void DrawRect (float left, float top, float right, float bottom, Paint paint)
		{
		}
	}
}
