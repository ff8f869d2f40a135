// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing moves: a view keeps the animation started on it until it is cleared.
namespace Android.Views.Animations
{
	public abstract class Animation : Java.Lang.Object
	{
		protected Animation ()
		{
		}
	}
}
