// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;

namespace Android.Graphics
{
	public struct Color : IEquatable<Color>
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public Color (int r, int g, int b) : this (r, g, b, 255)
		{
		}

		public Color (int r, int g, int b, int a)
		{
			argb = ((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff);
		}

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;

		public int ToArgb () => argb;

		public static Color Argb (int alpha, int red, int green, int blue) => new Color (red, green, blue, alpha);

		public static Color Rgb (int red, int green, int blue) => new Color (red, green, blue);

		/// <summary>
		/// This accepts #RGB and #ARGB shorthand and throws FormatException for a colour name;
		/// Android's parseColor takes only 6 or 8 hex digits or names such as "red", and throws
		/// IllegalArgumentException for anything else.
		/// </summary>
		public static Color ParseColor (string colorString) => new Color (Android.Content.Res.ResourceTable.ParseColor (colorString));

		public static Color Black => new Color (unchecked ((int) 0xff000000));
		public static Color White => new Color (-1);
		public static Color Transparent => new Color (0);
		public static Color Red => new Color (unchecked ((int) 0xffff0000));
		public static Color Green => new Color (unchecked ((int) 0xff00ff00));
		public static Color Blue => new Color (unchecked ((int) 0xff0000ff));
		public static Color Gray => new Color (unchecked ((int) 0xff888888));
		public static Color DarkBlue => new Color (unchecked ((int) 0xff00008b));
		public static Color DarkGoldenrod => new Color (unchecked ((int) 0xffb8860b));
		public static Color DarkGray => new Color (unchecked ((int) 0xffa9a9a9));
		public static Color DarkGreen => new Color (unchecked ((int) 0xff006400));
		public static Color DarkKhaki => new Color (unchecked ((int) 0xffbdb76b));
		public static Color DarkMagenta => new Color (unchecked ((int) 0xff8b008b));
		public static Color DarkOliveGreen => new Color (unchecked ((int) 0xff556b2f));
		public static Color DarkOrange => new Color (unchecked ((int) 0xffff8c00));
		public static Color DarkOrchid => new Color (unchecked ((int) 0xff9932cc));
		public static Color DarkRed => new Color (unchecked ((int) 0xff8b0000));
		public static Color DarkSalmon => new Color (unchecked ((int) 0xffe9967a));
		public static Color DarkSeaGreen => new Color (unchecked ((int) 0xff8fbc8b));
		public static Color DarkSlateBlue => new Color (unchecked ((int) 0xff483d8b));
		public static Color DarkSlateGray => new Color (unchecked ((int) 0xff2f4f4f));
		public static Color DarkTurquoise => new Color (unchecked ((int) 0xff00ced1));
		public static Color DarkViolet => new Color (unchecked ((int) 0xff9400d3));
		public static Color Firebrick => new Color (unchecked ((int) 0xffb22222));
		public static Color Gainsboro => new Color (unchecked ((int) 0xffdcdcdc));
		public static Color LightBlue => new Color (unchecked ((int) 0xffadd8e6));
		public static Color LightGray => new Color (unchecked ((int) 0xffd3d3d3));
		public static Color OliveDrab => new Color (unchecked ((int) 0xff6b8e23));
		public static Color Orange => new Color (unchecked ((int) 0xffffa500));
		public static Color WhiteSmoke => new Color (unchecked ((int) 0xfff5f5f5));
		public static Color Yellow => new Color (unchecked ((int) 0xffffff00));

		public static int GetRedComponent (int color) => (color >> 16) & 0xff;
		public static int GetGreenComponent (int color) => (color >> 8) & 0xff;
		public static int GetBlueComponent (int color) => color & 0xff;

		public static implicit operator int (Color c) => c.argb;

		public static bool operator == (Color a, Color b) => a.argb == b.argb;
		public static bool operator != (Color a, Color b) => a.argb != b.argb;

		public bool Equals (Color other) => argb == other.argb;
		public override bool Equals (object obj) => obj is Color c && c.argb == argb;
		public override int GetHashCode () => argb;
		public override string ToString () => "#" + ((uint) argb).ToString ("X8");
	}
}
