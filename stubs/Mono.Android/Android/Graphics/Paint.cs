// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Text is measured as if every character were half the text size wide.
namespace Android.Graphics
{
	/// <summary>
	/// Keeps paint settings as plain values and draws nothing. Text metrics are fixed multiples of
	/// TextSize instead of being read from a typeface.
	/// </summary>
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

		public sealed class Cap : Java.Lang.Object
		{
			Cap ()
			{
			}

			public static Cap Butt { get; } = new Cap ();
			public static Cap Round { get; } = new Cap ();
			public static Cap Square { get; } = new Cap ();
		}

		public sealed class Join : Java.Lang.Object
		{
			Join ()
			{
			}

			public static Join Miter { get; } = new Join ();
			public static Join Round { get; } = new Join ();
			public static Join Bevel { get; } = new Join ();
		}

		Style style = Style.Fill;
		ColorFilter colorFilter;
		PathEffect pathEffect;

		public Paint ()
		{
		}

		public Paint (PaintFlags flags)
		{
			Flags = flags;
			// AntiAlias is a separate property here, so setting Flags later leaves it unchanged.
			// Android reads anti-aliasing from the flag bit itself.
			AntiAlias = (flags & PaintFlags.AntiAlias) != 0;
		}

		public Paint (Paint paint)
		{
			Set (paint);
		}

		public PaintFlags Flags { get; set; }

		public Color Color { get; set; } = Color.Black;

		public int Alpha {
			get => Color.A;
			set => Color = new Color (Color.R, Color.G, Color.B, value & 0xff);
		}

		public Cap StrokeCap { get; set; } = Cap.Butt;

		public Join StrokeJoin { get; set; } = Join.Miter;

		public ColorFilter SetColorFilter (ColorFilter filter) => colorFilter = filter;

		public PathEffect SetPathEffect (PathEffect effect) => pathEffect = effect;

		public void Set (Paint src)
		{
			if (src == null || src == this)
				return;
			Flags = src.Flags;
			Color = src.Color;
			AntiAlias = src.AntiAlias;
			TextSize = src.TextSize;
			TextAlign = src.TextAlign;
			Typeface = src.Typeface;
			StrokeWidth = src.StrokeWidth;
			StrokeCap = src.StrokeCap;
			StrokeJoin = src.StrokeJoin;
			style = src.style;
			colorFilter = src.colorFilter;
			pathEffect = src.pathEffect;
		}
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

		/// <summary>
		/// Ascent and Descent are fixed fractions of TextSize, whereas Android takes them from the
		/// typeface's metrics.
		/// </summary>
		public float Ascent () => -TextSize * 0.8f;

		public float Descent () => TextSize * 0.2f;
	}
}
