// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// Runtime.exec starts a real process of the host, as it does on the device.
using System.Diagnostics;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Runtime", DoNotGenerateAcw = true)]
	public class Runtime : Object
	{
		static readonly Runtime runtime = new Runtime ();

		Runtime ()
		{
		}

		public static Runtime GetRuntime ()
		{
			return runtime;
		}

		public Process Exec (string[] progArray)
		{
			var args = new string [progArray.Length - 1];
			for (int i = 1; i < progArray.Length; i++)
				args [i - 1] = "\"" + progArray [i].Replace ("\\", "\\\\").Replace ("\"", "\\\"") + "\"";
			var info = new ProcessStartInfo (progArray [0], string.Join (" ", args)) {
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			try {
				return new Process (System.Diagnostics.Process.Start (info));
			} catch (System.ComponentModel.Win32Exception e) {
				throw new Java.IO.IOException ("Cannot run program \"" + progArray [0] + "\": " + e.Message);
			}
		}
	}
}
