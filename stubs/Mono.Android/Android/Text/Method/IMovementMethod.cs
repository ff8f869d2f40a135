// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Android.Text.Method
{
	public interface IMovementMethod : IJavaObject
	{
	}
}
