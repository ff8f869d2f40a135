// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is drawn: a drawable keeps its bounds and asks its view to redraw.
using System;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		protected Drawable ()
		{
		}

		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Rect Bounds { get; set; } = new Rect ();

		public void SetBounds (int left, int top, int right, int bottom) => Bounds = new Rect (left, top, right, bottom);

		public abstract void Draw (Canvas canvas);

		public abstract int Opacity { get; }

		public abstract void SetAlpha (int alpha);

		public abstract void SetColorFilter (ColorFilter colorFilter);

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => SetColorFilter (new PorterDuffColorFilter (color, mode));

		public void ClearColorFilter () => SetColorFilter (null);

		public virtual void InvalidateSelf ()
		{
		}
	}
}
