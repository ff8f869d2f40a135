// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	public class PointF : Java.Lang.Object
	{
		public PointF ()
		{
		}

		public PointF (float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }

		public void Set (float x, float y)
		{
			X = x;
			Y = y;
		}

		public override string ToString () => "PointF(" + X + ", " + Y + ")";
	}
}
