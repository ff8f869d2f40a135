// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Graphics;

namespace Android.Text.Style
{
	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color)
		{
			ForegroundColor = color;
		}

		public int ForegroundColor { get; }
	}
}
