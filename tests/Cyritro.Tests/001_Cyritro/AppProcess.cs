using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.OS;
using Evteza.Text.Smdp;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The app started in a process of its own, as the start host starts it: a fresh application
	/// domain with its own data folder, where the app is loaded, its Application created and its
	/// main activity launched, which starts the engine. The device has been set up before: the
	/// user allowed what the manifest asks for, and the settings point the gateway at loopback.
	/// The app's process-wide state (services, looper, activities) stays inside the domain, so
	/// tests hand it plain lambdas that capture nothing and get plain values back.
	/// </summary>
	public sealed class AppProcess : IDisposable
	{
		readonly AppDomain domain;
		readonly Remote remote;

		readonly string data;

		public AppProcess() : this(true)
		{
		}

		/// <summary>
		/// A new device, where the user has not yet allowed what the manifest asks for; device
		/// writes what else it holds into its data folder.
		/// </summary>
		internal AppProcess(bool permissionsAllowed, Action<string> device = null)
		{
			data = Path.Combine(Path.GetTempPath(), "cyritro-app-" + Guid.NewGuid().ToString("N"));
			var config = Path.Combine(data, "sdcard", "nw", "config");
			Directory.CreateDirectory(config);
			File.WriteAllText(Path.Combine(config, "mnav.txt"), "[Main]\ndevid=60\n[Qube]\nIpAddr=127.0.0.1\n");
			File.WriteAllText(Path.Combine(config, "diag.txt"), "[FeatureEnabledListener]\nFeatureStateDvir=1\n");
			var allowed = Path.Combine(data, "system", "permissions");
			Directory.CreateDirectory(allowed);
			if (permissionsAllowed)
				File.WriteAllLines(Path.Combine(allowed, "com.weldalix.hobbes.fleetapp.txt"), new[]
				{
					"android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.READ_PHONE_STATE",
					"android.permission.ACCESS_COARSE_LOCATION", "android.permission.WRITE_SETTINGS",
					"android.permission.SYSTEM_ALERT_WINDOW",
				});
			device?.Invoke(data);

			var setup = new AppDomainSetup
			{
				ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
				ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
			};
			domain = AppDomain.CreateDomain("cyritro-app", null, setup);
			remote = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
			remote.Start(data);
			if (permissionsAllowed)
				FirstView = Call(() => Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>().ViewId);
		}

		/// <summary>The view the app showed when it came up.</summary>
		public int FirstView { get; }

		bool settled;

		/// <summary>Waits, once, for the Bluetooth channel's ask to turn Bluetooth on, which comes a few seconds after the start.</summary>
		public void Settle()
		{
			if (!settled)
				Call(() => { Pump(4500); return true; });
			settled = true;
		}

		/// <summary>Runs the lambda on the app's UI thread (the test thread drives its looper).</summary>
		public T Call<T>(Func<T> f)
		{
			return (T)remote.Invoke(f);
		}

		/// <summary>
		/// Runs one start-host command (screen, tap ID, item ID N, type ID TEXT, menu [ID], back)
		/// as the host runs it, lets the looper settle, and returns what the command printed.
		/// </summary>
		public string Host(string command)
		{
			return remote.Host(command);
		}

		public void Dispose()
		{
			remote.Invoke(new Func<bool>(Remote.Stop));
			// The domain is not unloaded: Mono crashes unloading it while the app's socket threads
			// wait in native calls. The engine is shut down and the domain left idle.
			try
			{
				Directory.Delete(data, true);
			}
			catch (IOException)
			{
			}
		}

		/// <summary>The host's side, inside the app's domain.</summary>
		class Remote : MarshalByRefObject
		{
			public override object InitializeLifetimeService() => null;

			public void Start(string data)
			{
				ActivityThread.DataDirectory = data;
				OnUiThread(() =>
				{
					ActivityThread.Load(typeof(CyritroApplication).Assembly);
					ActivityThread.CreateApplication();
					ActivityThread.StartMainActivity();
					Pump(1000);
					return true;
				});
			}

			public object Invoke(Delegate f) => OnUiThread(() => f.DynamicInvoke());

			public string Host(string command) => (string)OnUiThread(() =>
			{
				var printed = new StringWriter();
				var console = Console.Out;
				Console.SetOut(printed);
				try
				{
					Execute(command);
				}
				finally
				{
					Console.SetOut(console);
				}
				return printed.ToString();
			});

			static object OnUiThread(Func<object> f)
			{
				// The calling thread becomes the UI thread; the runner keeps its own synchronization context.
				var runner = System.Threading.SynchronizationContext.Current;
				Looper.PrepareMainLooper();
				try
				{
					return f();
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					throw new InvalidOperationException(e.InnerException.ToString());
				}
				finally
				{
					System.Threading.SynchronizationContext.SetSynchronizationContext(runner);
				}
			}

			public static bool Stop()
			{
				var app = ActivityThread.Application as CyritroApplication;
				if (app != null && app.Engine.Started)
					app.Engine.Shutdown();
				return true;
			}
		}

		/// <summary>Runs one start-host command on the app's UI thread and lets the looper settle.</summary>
		public static void Execute(string command)
		{
			new DroidHost.Commands(new Handler(Looper.MainLooper)).Execute(command);
			Pump(300);
		}

		/// <summary>What the app sends the gateway while the action runs (on the app's thread), as the message is read when sent.</summary>
		public static List<T> SentBy<T>(Action action, Func<SmdpOutMessage, T> read)
		{
			var sent = new List<T>();
			var entry = SmdpBase.GatewayEntry;
			SmdpBase.GatewayEntry = o => { sent.Add(read((SmdpOutMessage)o)); entry(o); };
			try
			{
				action();
			}
			finally
			{
				SmdpBase.GatewayEntry = entry;
			}
			return sent;
		}

		/// <summary>Runs what is due on the app's looper for a while.</summary>
		public static void Pump(int ms)
		{
			var end = DateTime.UtcNow.AddMilliseconds(ms);
			do
			{
				Looper.RunPending();
				System.Threading.Thread.Sleep(5);
			} while (DateTime.UtcNow < end);
		}

		/// <summary>Pumps the looper until the condition holds or the time is up.</summary>
		public static bool PumpUntil(Func<bool> done, int ms = 5000)
		{
			var end = DateTime.UtcNow.AddMilliseconds(ms);
			while (!done())
			{
				if (DateTime.UtcNow > end)
					return false;
				Looper.RunPending();
				System.Threading.Thread.Sleep(5);
			}
			return true;
		}
	}
}
