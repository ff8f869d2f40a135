/*
 * Opens settings, about, logs, tracking and home views by feeding the gateway's "UI,0,3,<view>"
 * sentence into the MessageGateway inside the app process, then drives them with host commands and
 * checks the screen text. ViewId and FrontResumed read the ViewManager's current view and the
 * resumed state of its front fragment. The shared fixture is settled and popups are closed before
 * each test, and most tests back out to leave the next one a clean screen. PermissionsScreenTests
 * starts a fresh app process of its own to reach the first-start permissions screen, and disposes
 * it at the end.
 */
using System;
using System.IO;
using System.Linq;
using Android.Locations;
using Cyritro.Service.Messaging;
using Cyritro.Views;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Text;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// Settings, about, logs, GPS and Bluetooth setup, opened by the gateway's UI sentence and
	/// driven as the start host drives them.
	/// </summary>
	[Collection("Evteza")]
	public class SettingsScreenTests : IClassFixture<AppProcess>
	{
		readonly AppProcess app;

		public SettingsScreenTests(AppProcess app)
		{
			this.app = app;
			app.Settle();
			// Popups left over from earlier tests would cover the view that Show opens.
			app.Call(() => Screens.DriverEldScreenTests.ClosePopups());
		}

		/// <summary>Opens a view by the gateway's UI sentence (command 3 shows the view it names), as typed into the gateway.</summary>
		string Show(int view)
		{
			// The view number reaches the in-process lambda through an environment variable rather
			// than a capture.
			Environment.SetEnvironmentVariable("CYRITRO_TEST_VIEW", view.ToString());
			app.Call(() =>
			{
				// Example: a view number of 5 gives "UI,0,3,5", wrapped as a checksummed sentence
				// and encoded as UTF-8.
				var packet = System.Text.Encoding.UTF8.GetBytes(MessageHelper.ToNmeaMessage("UI,0,3,{0}", Environment.GetEnvironmentVariable("CYRITRO_TEST_VIEW")));
				// The scanner hands each complete sentence directly to the gateway.
				new NmeaDataScanner(ServiceContainer.GetService<MessageGateway>().AcceptMessage).Receive("gateway", packet, packet.Length);
				AppProcess.Pump(300);
				return true;
			});
			return app.Host("screen");
		}

		/// <summary>
		/// Each call reads the current value in the app process, so it reflects the latest
		/// navigation.
		/// </summary>
		int ViewId => app.Call(() => ServiceContainer.GetService<ViewManager>().ViewId);

		/// <summary>
		/// The cast throws if the ViewManager's owner is not a BaseActivity.
		/// </summary>
		bool FrontResumed => app.Call(() => ((BaseActivity)ServiceContainer.GetService<ViewManager>().Owner).FrontFragment.IsResumed);

		[Fact]
		public void Settings_OpensResumedAndShowsTheSameEntriesWhenComingBack()
		{
			var first = Show(ViewConst.Settings);
			Assert.True(FrontResumed);
			Assert.Contains("Reset Gateway", first);
			Assert.DoesNotContain("Night", first);

			app.Host("tap Allow Background Activity");
			Assert.Equal(ViewConst.Permissions, ViewId);
			app.Host("back");

			Assert.Equal(ViewConst.Settings, ViewId);
			Assert.True(FrontResumed);
			// Coming back from Permissions must render the same dump as the first opening.
			Assert.Equal(first, app.Host("screen"));
			app.Host("back");
		}

		[Fact]
		public void Settings_ResetGatewayClearsTheOutboxOnceConfirmed()
		{
			app.Call(() =>
			{
				// Queues one message so that the outbox is not empty before the reset.
				ServiceContainer.GetService<IMessageService>().SendMessage("to clear");
				return true;
			});
			Show(ViewConst.Settings);

			app.Host("tap Reset Gateway");
			app.Host("tap Cancel");
			// Cancel must leave the queued message in place.
			Assert.NotEqual(0, app.Call(() => ServiceContainer.GetService<IMessageService>().Outbox.Count));
			app.Host("tap Reset Gateway");
			app.Host("tap OK");

			Assert.Equal(0, app.Call(() => ServiceContainer.GetService<IMessageService>().Outbox.Count));
			app.Host("back");
		}

		[Fact]
		public void Settings_BluetoothEntryOpensTheDeviceListWhichScansTheRadio()
		{
			Show(ViewConst.Settings);

			app.Host("tap Bluetooth");
			Assert.Equal(ViewConst.BluetoothDeviceView, ViewId);
			Assert.Contains("#device_list", app.Host("screen"));
			app.Host("menu menu_bt_scan");
			// The only evidence of the scan is the logged line, which is searched in the in-memory
			// log list.
			Assert.True(app.Call(() => Evteza.Diagnostics.LogList.This.ToArray().Any(l => l.Content.Contains("Start the bluetooth scanner"))));

			app.Host("back");
			Assert.Equal(ViewConst.Settings, ViewId);
			app.Host("back");
		}

		[Fact]
		public void About_SixTapsOnTheOsVersionPutLogsAndGpsOnTheHomeMenu()
		{
			var screen = Show(ViewConst.About);
			Assert.Contains("\"DH0000000001\"", screen);
			var os = app.Call(() => ServiceContainer.GetService<DeviceInfo>().OsVersion);

			// Five taps leave debug mode off; the sixth tap turns it on.
			for (int i = 0; i < 5; i++)
				app.Host("tap " + os);
			Assert.False(app.Call(() => ServiceContainer.GetService<DeviceInfo>().DebugMode));
			app.Host("tap " + os);

			Assert.True(app.Call(() => ServiceContainer.GetService<DeviceInfo>().DebugMode));
			app.Host("back");

			// Debug mode puts the log and GPS screens on the home menu.
			Show(ViewConst.Home);
			app.Host("tap Logs");
			Assert.Equal(ViewConst.Logs, ViewId);
			app.Host("back");
			app.Host("tap Tracking");
			Assert.Equal(ViewConst.Tracking, ViewId);
			app.Host("back");
		}

		[Fact]
		public void Logs_ListTheLogClearItAndSaveItToTheLogFile()
		{
			// The log list has rows before it is cleared.
			Assert.DoesNotContain("[0 rows]", Show(ViewConst.Logs));

			app.Host("menu action_clear");
			Assert.Contains("#android:list [0 rows]", app.Host("screen"));

			app.Call(() =>
			{
				// A fresh line is logged after the clear, so the saved file must contain it.
				Evteza.Diagnostics.Logger.Info("SettingsScreenTests", "saved by the log screen");
				return true;
			});
			app.Host("menu action_save");
			// Polls until the file exists and holds the line, rather than reading it once straight
			// after the tap.
			var saved = app.Call(() => AppProcess.PumpUntil(() =>
			{
				var file = RuntimeEnvironment.This.GetPath("logs", "debug.log");
				return File.Exists(file) && File.ReadAllText(file).Contains("saved by the log screen");
			}));

			Assert.True(saved);
			app.Host("back");
		}

		[Fact]
		public void Gps_ShowsEachLocationTheReceiverGets()
		{
			Show(ViewConst.Tracking);

			app.Call(() =>
			{
				// The phone's own GPS feeds the screen (the service starts its listener on a mobile device).
				var listener = new Cyritro.Locations.GpsStateListener(null, null);
				listener.OnLocationChanged(new Location(LocationManager.GpsProvider) { Latitude = 45.5, Longitude = -73.6, Accuracy = 8 });
				AppProcess.Pump(100);
				return true;
			});

			var screen = app.Host("screen");
			// The screen shows five decimals, so 45.5 appears as "45.50000".
			Assert.Contains("#txv_latitude \"45.50000\"", screen);
			Assert.Contains("#txv_longitude \"-73.60000\"", screen);
			app.Host("back");
		}
	}

	/// <summary>The permissions screen a first start shows on a new device.</summary>
	[Collection("Evteza")]
	public class PermissionsScreenTests
	{
		[Fact]
		public void FirstStart_ListsThePermissionsGrantsThemAllAndDoneGoesOn()
		{
			// A new app process of its own, disposed at the end of the block.
			using (var app = new AppProcess(false))
			{
				var screen = app.Host("screen");
				Assert.StartsWith("== PermissionsActivity", screen);
				Assert.Contains("(required) | Storage is used for the configuration, logs and updates. | Grant\n", screen);
				// Done stays disabled while any required permission is ungranted.
				Assert.Contains("#Done \"Done\" [disabled]", screen);

				app.Host("tap GrantAll");
				screen = app.Host("screen");
				Assert.DoesNotContain("| Grant\n", screen);
				Assert.Contains("#GrantAll \"Grant all\" [disabled]", screen);

				app.Host("tap Done");
				// Polls because the ViewManager may not be registered yet; TryGetService guards
				// that case before the ELDLogin view is checked.
				var shown = app.Call(() => AppProcess.PumpUntil(() =>
				{
					ViewManager views;
					return ServiceContainer.TryGetService(out views) && views.ViewId == ViewConst.ELDLogin;
				}));
				Assert.True(shown);
			}
		}
	}
}
