// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Java.Lang;

namespace Android.Text
{
	public interface ISpanned : ICharSequence
	{
	}
}
