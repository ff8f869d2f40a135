// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System.IO;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Process", DoNotGenerateAcw = true)]
	public class Process : Object
	{
		readonly System.Diagnostics.Process process;

		internal Process (System.Diagnostics.Process process)
		{
			this.process = process;
		}

		public Stream InputStream => process.StandardOutput.BaseStream;

		public Stream ErrorStream => process.StandardError.BaseStream;
	}
}
