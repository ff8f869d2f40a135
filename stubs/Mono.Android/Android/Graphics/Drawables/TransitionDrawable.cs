// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing is drawn or animated.
namespace Android.Graphics.Drawables
{
	public class TransitionDrawable : LayerDrawable
	{
		public TransitionDrawable (Drawable [] layers) : base (layers)
		{
		}

		public bool CrossFadeEnabled { get; set; }

		public void StartTransition (int durationMillis)
		{
		}

		public void ReverseTransition (int duration)
		{
		}
	}
}
