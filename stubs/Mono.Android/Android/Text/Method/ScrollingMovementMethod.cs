// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
namespace Android.Text.Method
{
	public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public ScrollingMovementMethod ()
		{
		}
	}
}
