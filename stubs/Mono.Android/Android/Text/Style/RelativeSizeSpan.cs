// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Text.Style
{
	public class RelativeSizeSpan : MetricAffectingSpan
	{
		public RelativeSizeSpan (float proportion)
		{
			SizeChange = proportion;
		}

		public float SizeChange { get; }
	}
}
