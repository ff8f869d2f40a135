// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The soft keyboard: the host types into views itself, so showing or hiding it only keeps a flag.
using Android.OS;

namespace Android.Views.InputMethods
{
	public sealed class InputMethodManager : Java.Lang.Object
	{
		internal static InputMethodManager Instance { get; } = new InputMethodManager ();

		InputMethodManager ()
		{
		}

		public bool IsAcceptingText { get; private set; }

		public bool ShowSoftInput (View view, ShowFlags flags)
		{
			IsAcceptingText = view != null;
			return IsAcceptingText;
		}

		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags)
		{
			IsAcceptingText = !IsAcceptingText;
		}

		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			bool was = IsAcceptingText;
			IsAcceptingText = false;
			return was;
		}
	}
}
