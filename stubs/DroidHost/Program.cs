// The start host: plays the Android device for the app. It loads the app assembly, creates the
// [Application] class, calls OnCreate, starts the MainLauncher activity and runs the UI looper on
// its main thread, while the commands read from standard input run on that looper one by one.
//   DroidHost [APP.dll] [--data DIR]
// APP.dll defaults to the app's build output (001_Cyritro/bin/<config>/net48/Cyritro.dll), DIR to
// ./droid-data (preferences, files, external storage, logcat.txt).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.OS;

namespace DroidHost
{
	static class Program
	{
		static int Main (string [] args)
		{
			string app = null, data = null;
			for (int i = 0; i < args.Length; i++) {
				if (args [i] == "--data" && i + 1 < args.Length)
					data = args [++i];
				else if (args [i] == "-h" || args [i] == "--help") {
					Console.WriteLine ("usage: DroidHost [APP.dll] [--data DIR]");
					Console.WriteLine (Commands.Help);
					return 0;
				} else
					app = args [i];
			}
			app = app ?? DefaultApp ();
			if (app == null || !File.Exists (app)) {
				Console.Error.WriteLine ("app assembly not found: " + (app ?? "001_Cyritro/bin/*/net48/Cyritro.dll") + " (build 001_Cyritro first, or name it)");
				return 2;
			}
			var appDir = Path.GetDirectoryName (Path.GetFullPath (app));
			AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
				var file = Path.Combine (appDir, new AssemblyName (e.Name).Name + ".dll");
				return File.Exists (file) ? Assembly.LoadFrom (file) : null;
			};
			Run (Path.GetFullPath (app), data == null ? null : Path.GetFullPath (data));
			// The app's own threads do not keep the device on.
			System.Environment.Exit (0);
			return 0;
		}

		/// <summary>Apart from Main, so that Mono.Android is looked up (in the app's folder) only once the resolver is in place.</summary>
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void Run (string app, string data)
		{
			if (data != null)
				ActivityThread.DataDirectory = data;
			Looper.PrepareMainLooper ();
			ActivityThread.Load (Assembly.LoadFrom (app));
			var main = new Handler (Looper.MainLooper);
			main.Post (() => {
				ActivityThread.CreateApplication ();
				ActivityThread.StartMainActivity ();
			});

			var commands = new Commands (main);
			var reader = new Thread (commands.ReadInput) { IsBackground = true, Name = "stdin" };
			reader.Start ();
			Looper.Loop ();
		}

		/// <summary>001_Cyritro's build output, found from the host's own folder upwards.</summary>
		static string DefaultApp ()
		{
			for (var dir = new DirectoryInfo (AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent) {
				var bin = Path.Combine (dir.FullName, "001_Cyritro", "bin");
				if (!Directory.Exists (bin))
					continue;
				return new [] { "Debug", "Release" }
					.Select (c => Path.Combine (bin, c, "net48", "Cyritro.dll"))
					.Where (File.Exists)
					.OrderByDescending (File.GetLastWriteTimeUtc)
					.FirstOrDefault ();
			}
			return null;
		}
	}
}
