// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	public class Point : Java.Lang.Object
	{
		public Point ()
		{
		}

		public Point (int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }

		public void Set (int x, int y)
		{
			X = x;
			Y = y;
		}

		public override string ToString () => "Point(" + X + ", " + Y + ")";
	}
}
