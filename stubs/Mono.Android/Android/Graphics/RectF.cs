// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	/// <summary>
	/// Four float edges, set exactly as given with no ordering or checks; Width and Height are
	/// plain differences.
	/// </summary>
	public class RectF : Java.Lang.Object
	{
		public RectF ()
		{
		}

		public RectF (float left, float top, float right, float bottom)
		{
			Set (left, top, right, bottom);
		}

		public RectF (Rect r)
		{
			Set (r.Left, r.Top, r.Right, r.Bottom);
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public float Width () => Right - Left;
		public float Height () => Bottom - Top;
		public float CenterX () => (Left + Right) / 2f;
		public float CenterY () => (Top + Bottom) / 2f;

		public void Set (float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public override string ToString () => "RectF(" + Left + ", " + Top + ", " + Right + ", " + Bottom + ")";
	}
}
