// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
// The log goes to logcat.txt in the host's data folder (or to Log.Output when one is set).
using System;
using System.IO;
using Android.App;

namespace Android.Util
{
	public static class Log
	{
		static TextWriter output;
		static readonly object sync = new object ();

		public static TextWriter Output {
			get {
				lock (sync) {
					if (output == null) {
						var path = Path.Combine (ActivityThread.EnsureDirectory (ActivityThread.DataDirectory), "logcat.txt");
						output = TextWriter.Synchronized (new StreamWriter (path, true) { AutoFlush = true });
					}
					return output;
				}
			}
			set {
				lock (sync)
					output = value;
			}
		}

		/// <summary>
		/// Returns the message length in characters, not Android's bytes written; a null message
		/// gives 0 here rather than Android's exception, and a format that fails is logged raw with
		/// its arguments rather than thrown.
		/// </summary>
		static int Write (char level, string tag, string format, object [] args)
		{
			string msg = format;
			if (args != null && args.Length > 0) {
				try {
					msg = string.Format (format, args);
				} catch (FormatException) {
					msg = format + " " + string.Join (" ", args);
				}
			}
			Output.WriteLine ("{0:MM-dd HH:mm:ss.fff} {1}/{2}: {3}", DateTime.Now, level, tag, msg);
			return msg?.Length ?? 0;
		}

		public static int Verbose (string tag, string msg) => Write ('V', tag, msg, null);
		public static int Verbose (string tag, string format, params object [] args) => Write ('V', tag, format, args);
		public static int Debug (string tag, string msg) => Write ('D', tag, msg, null);
		public static int Debug (string tag, string format, params object [] args) => Write ('D', tag, format, args);
		public static int Info (string tag, string msg) => Write ('I', tag, msg, null);
		public static int Info (string tag, string format, params object [] args) => Write ('I', tag, format, args);
		public static int Warn (string tag, string msg) => Write ('W', tag, msg, null);
		public static int Warn (string tag, string format, params object [] args) => Write ('W', tag, format, args);
		public static int Error (string tag, string msg) => Write ('E', tag, msg, null);
		public static int Error (string tag, string format, params object [] args) => Write ('E', tag, format, args);
		public static int Wtf (string tag, string msg) => Write ('A', tag, msg, null);
	}
}
