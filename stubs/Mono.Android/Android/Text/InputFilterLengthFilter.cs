// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Java.Lang;

namespace Android.Text
{
	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		readonly int max;

		public InputFilterLengthFilter (int max)
		{
			this.max = max;
		}

		public ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
		{
			int keep = max - (dest.Length () - (dend - dstart));
			if (keep <= 0)
				return new Java.Lang.String ("");
			if (keep >= end - start)
				return null;
			keep += start;
			if (char.IsHighSurrogate (source.CharAt (keep - 1))) {
				--keep;
				if (keep == start)
					return new Java.Lang.String ("");
			}
			return source.SubSequenceFormatted (start, keep);
		}
	}
}
