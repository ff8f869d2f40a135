// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// A bitmap has a size and no pixels.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	public sealed class Bitmap : Java.Lang.Object
	{
		public sealed class Config : Java.Lang.Object
		{
			Config ()
			{
			}

			public static Config Argb8888 { get; } = new Config ();
			public static Config Rgb565 { get; } = new Config ();
		}

		internal Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		internal Bitmap (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public int Width { get; }
		public int Height { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height);
	}
}
