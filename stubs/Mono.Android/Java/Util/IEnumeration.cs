// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Enumeration", DoNotGenerateAcw = true)]
	public interface IEnumeration : IJavaObject
	{
		bool HasMoreElements { get; }

		Java.Lang.Object NextElement ();
	}
}
