// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is drawn: the image view keeps the drawable (or resource id) it was given.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class ImageView : View
	{
		public sealed class ScaleType : Java.Lang.Object
		{
			ScaleType ()
			{
			}

			public static ScaleType Center { get; } = new ScaleType ();
			public static ScaleType CenterCrop { get; } = new ScaleType ();
			public static ScaleType CenterInside { get; } = new ScaleType ();
			public static ScaleType FitCenter { get; } = new ScaleType ();
			public static ScaleType FitEnd { get; } = new ScaleType ();
			public static ScaleType FitStart { get; } = new ScaleType ();
			public static ScaleType FitXy { get; } = new ScaleType ();
			public static ScaleType Matrix { get; } = new ScaleType ();
		}

		ScaleType scaleType = ScaleType.FitCenter;

		public ImageView (Context context) : base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			ImageResourceId = attrs.GetAttributeResourceValue (XmlAttributeSet.AndroidNs, "src", 0);
		}

		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Drawable Drawable { get; private set; }

		/// <summary>The drawable resource shown, 0 for none (the stand-in's own record).</summary>
		public int ImageResourceId { get; private set; }

		/// <summary>
		/// Drawable becomes null here; Android loads the resource, so its Drawable then returns
		/// that image.
		/// </summary>
		public virtual void SetImageResource (int resId)
		{
			ImageResourceId = resId;
			Drawable = null;
		}

		public virtual void SetImageDrawable (Drawable drawable)
		{
			Drawable = drawable;
			ImageResourceId = 0;
		}

		public virtual void SetImageBitmap (Bitmap bm) => SetImageDrawable (new BitmapDrawable (bm));

		public ColorFilter ColorFilter { get; private set; }

		public void SetColorFilter (ColorFilter cf) => ColorFilter = cf;

		public void SetColorFilter (Color color) => SetColorFilter (color, PorterDuff.Mode.SrcAtop);

		public void SetColorFilter (Color color, PorterDuff.Mode mode) => SetColorFilter (new PorterDuffColorFilter (color, mode));

		public void ClearColorFilter () => SetColorFilter ((ColorFilter) null);

		/// <summary>
		/// Not masked here, so ImageAlpha = 300 stays 300; Android keeps the low byte (44), as
		/// SetAlpha does.
		/// </summary>
		public int ImageAlpha { get; set; } = 255;

		public void SetAlpha (int alpha) => ImageAlpha = alpha & 0xff;

		public void SetScaleType (ScaleType scaleType) => this.scaleType = scaleType;

		public ScaleType GetScaleType () => scaleType;
	}
}
