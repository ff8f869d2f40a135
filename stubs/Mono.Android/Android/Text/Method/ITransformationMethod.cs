// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Android.Text.Method
{
	public interface ITransformationMethod : IJavaObject
	{
		ICharSequence GetTransformationFormatted (ICharSequence source, View view);
	}
}
