// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics.Drawables.Shapes
{
	public abstract class Shape : Java.Lang.Object
	{
		protected Shape ()
		{
		}

		public abstract void Draw (Canvas canvas, Paint paint);
	}
}
