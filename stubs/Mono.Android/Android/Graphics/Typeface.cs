// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Graphics
{
	public class Typeface : Java.Lang.Object
	{
		Typeface (bool bold)
		{
			IsBold = bold;
		}

		public static Typeface Default { get; } = new Typeface (false);
		public static Typeface DefaultBold { get; } = new Typeface (true);

		public bool IsBold { get; }
	}
}
