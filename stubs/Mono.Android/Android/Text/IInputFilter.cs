// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	public interface IInputFilter : IJavaObject
	{
		/// <summary>What replaces source[start..end) in dest[dstart..dend); null keeps the source as it is.</summary>
		ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}
}
