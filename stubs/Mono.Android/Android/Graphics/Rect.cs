// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	public sealed class Rect : Java.Lang.Object
	{
		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Set (left, top, right, bottom);
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width () => Right - Left;
		public int Height () => Bottom - Top;

		/// <summary>When the two meet, this becomes where they meet and true is returned; else it stays.</summary>
		public bool Intersect (Rect r)
		{
			if (Left >= r.Right || r.Left >= Right || Top >= r.Bottom || r.Top >= Bottom)
				return false;
			Set (System.Math.Max (Left, r.Left), System.Math.Max (Top, r.Top), System.Math.Min (Right, r.Right), System.Math.Min (Bottom, r.Bottom));
			return true;
		}

		public int CenterX () => (Left + Right) >> 1;

		public int CenterY () => (Top + Bottom) >> 1;

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public override string ToString () => "Rect(" + Left + ", " + Top + " - " + Right + ", " + Bottom + ")";
	}
}
