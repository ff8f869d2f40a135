// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics.Drawables
{
	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable ()
		{
		}

		public BitmapDrawable (Bitmap bitmap)
		{
			Bitmap = bitmap;
			if (bitmap != null)
				SetBounds (0, 0, bitmap.Width, bitmap.Height);
		}

		public Bitmap Bitmap { get; }

		public override void Draw (Canvas canvas)
		{
		}

		public override int Opacity => (int) Format.Translucent;

		public override void SetAlpha (int alpha)
		{
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}
	}
}
