// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Text is measured as if every character were half the text size wide.
namespace Android.Graphics
{
	public class Paint : Java.Lang.Object
	{
		public sealed class Style : Java.Lang.Object
		{
			Style ()
			{
			}

			public static Style Fill { get; } = new Style ();
			public static Style Stroke { get; } = new Style ();
			public static Style FillAndStroke { get; } = new Style ();
		}

		public sealed class Align : Java.Lang.Object
		{
			Align ()
			{
			}

			public static Align Left { get; } = new Align ();
			public static Align Center { get; } = new Align ();
			public static Align Right { get; } = new Align ();
		}

		Style style = Style.Fill;

		public Color Color { get; set; } = Color.Black;
		public bool AntiAlias { get; set; }
		public float TextSize { get; set; } = 12f;
		public Align TextAlign { get; set; } = Align.Left;
		public Typeface Typeface { get; private set; } = Typeface.Default;
		public float StrokeWidth { get; set; }

		public void SetStyle (Style style) => this.style = style;

		public Style GetStyle () => style;

		public Typeface SetTypeface (Typeface typeface)
		{
			Typeface = typeface;
			return typeface;
		}

		public float MeasureText (string text) => (text?.Length ?? 0) * TextSize / 2f;

		public int GetTextWidths (string text, float [] widths)
		{
			for (int i = 0; i < text.Length && i < widths.Length; i++)
				widths [i] = TextSize / 2f;
			return text.Length;
		}

		public void GetTextBounds (string text, int start, int end, Rect bounds)
		{
			bounds.Set (0, (int) Ascent (), (int) ((end - start) * TextSize / 2f), (int) Descent ());
		}

		public float Ascent () => -TextSize * 0.8f;

		public float Descent () => TextSize * 0.2f;
	}
}
