// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Method", DoNotGenerateAcw = true)]
	public sealed class Method : Object
	{
		Method ()
		{
		}

		public Object Invoke (Object receiver, params Object[] args)
		{
			return null;
		}
	}
}
