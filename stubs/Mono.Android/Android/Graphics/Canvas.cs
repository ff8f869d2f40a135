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
			if (bitmap != null)
				clip.Set (0, 0, bitmap.Width, bitmap.Height);
		}

		readonly Rect clip = new Rect ();

		public Rect ClipBounds => new Rect (clip.Left, clip.Top, clip.Right, clip.Bottom);

		public bool GetClipBounds (Rect bounds)
		{
			bounds.Set (clip.Left, clip.Top, clip.Right, clip.Bottom);
			return clip.Width () > 0 && clip.Height () > 0;
		}

		public void DrawColor (Color color)
		{
		}

		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint)
		{
		}

		public void DrawRect (RectF rect, Paint paint)
		{
		}

		public void DrawRect (Rect r, Paint paint)
		{
		}

		public void DrawOval (RectF oval, Paint paint)
		{
		}

		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
		{
		}

		public void DrawPath (Path path, Paint paint)
		{
		}

		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint)
		{
		}

		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint)
		{
		}

		public void DrawBitmap (Bitmap bitmap, Rect src, RectF dst, Paint paint)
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
