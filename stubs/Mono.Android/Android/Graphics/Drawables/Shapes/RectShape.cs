// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics.Drawables.Shapes
{
	public class RectShape : Shape
	{
		public RectShape ()
		{
		}

		public override void Draw (Canvas canvas, Paint paint)
		{
		}
	}
}
