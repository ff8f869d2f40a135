// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics.Drawables
{
	public class LayerDrawable : Drawable
	{
		readonly Drawable [] layers;

		public LayerDrawable (Drawable [] layers)
		{
			this.layers = layers ?? new Drawable [0];
		}

		public override void Draw (Canvas canvas)
		{
		}

		public override int Opacity => (int) Format.Translucent;

		public override void SetAlpha (int alpha)
		{
			foreach (var d in layers)
				d?.SetAlpha (alpha);
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
			foreach (var d in layers)
				d?.SetColorFilter (colorFilter);
		}
	}
}
