// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Text.Style
{
	public abstract class MetricAffectingSpan : CharacterStyle
	{
		protected MetricAffectingSpan ()
		{
		}
	}
}
