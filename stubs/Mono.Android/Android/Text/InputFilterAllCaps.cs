// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Java.Lang;

namespace Android.Text
{
	public class InputFilterAllCaps : Java.Lang.Object, IInputFilter
	{
		public InputFilterAllCaps ()
		{
		}

		public ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
		{
			var s = source.SubSequenceFormatted (start, end).ToString ();
			var upper = s.ToUpperInvariant ();
			return upper == s ? null : new Java.Lang.String (upper);
		}
	}
}
