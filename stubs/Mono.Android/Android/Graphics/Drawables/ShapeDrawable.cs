// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
	public class ShapeDrawable : Drawable
	{
		public ShapeDrawable ()
		{
		}

		public ShapeDrawable (Shape s)
		{
			Shape = s;
		}

		public Shape Shape { get; set; }

		public Paint Paint { get; } = new Paint ();

		public override void Draw (Canvas canvas)
		{
		}

		public override int Opacity => (int) Format.Translucent;

		public override void SetAlpha (int alpha) => Paint.Alpha = alpha;

		public override void SetColorFilter (ColorFilter colorFilter) => Paint.SetColorFilter (colorFilter);
	}
}
