// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/System", DoNotGenerateAcw = true)]
	public sealed class JavaSystem : Object
	{
		JavaSystem ()
		{
		}

		/// <summary>Ends the process, as System.exit does on the device.</summary>
		public static void Exit (int status)
		{
			System.Environment.Exit (status);
		}
	}
}
