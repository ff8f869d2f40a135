// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Content;

namespace Android.Views
{
	public class ViewConfiguration : Java.Lang.Object
	{
		static readonly ViewConfiguration instance = new ViewConfiguration ();

		public ViewConfiguration ()
		{
		}

		public static ViewConfiguration Get (Context context) => instance;
	}
}
