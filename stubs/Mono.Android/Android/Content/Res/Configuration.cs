// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The device the host plays stands in landscape.
namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
		public Configuration ()
		{
		}

		public Configuration (Configuration o)
		{
			Orientation = o.Orientation;
			FontScale = o.FontScale;
			UiMode = o.UiMode;
		}

		public Orientation Orientation { get; set; } = Orientation.Landscape;
		public float FontScale { get; set; } = 1f;
		public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
	}
}
