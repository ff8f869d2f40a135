// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Nothing moves: an animator started goes at once to its end.
namespace Android.Animation
{
	public abstract class Animator : Java.Lang.Object
	{
		protected Animator ()
		{
		}

		public abstract void Start ();
	}
}
