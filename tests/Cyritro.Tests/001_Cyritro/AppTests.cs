/*
 * Tests that start the app once in a shared AppProcess fixture and check its engine, views,
 * Bluetooth channel, navigation licensing, text helpers and gateway replies. Each test hands a
 * lambda to app.Call and asserts outside it on the strings or arrays the lambda returns. Replies
 * and Unhandled wrap a step and capture what it caused: the messages sent to the gateway, or an
 * exception raised as unhandled. Tests that replace a registered service or change shared state
 * put it back in a finally block, because the fixture, and the app in it, outlive each test. The
 * two tests that need the vendor navigation installed build their own AppProcess, preparing its
 * data folder with WithVendorNavigation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Cyritro.Bluetooth;
using Cyritro.Cyradex;
using Cyritro.Misc;
using Cyritro.Presentation.DVIR;
using Cyritro.Presentation.EMS;
using Cyritro.Service.DVIR;
using Cyritro.Service.DVIR.Diatoms;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Cyritro.MNav.Setup;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The app as it starts on a device (see AppProcess), its engine running, and the jobs its
	/// parts do there without the driver touching the screen.
	/// </summary>
	[Collection("Evteza")]
	public class AppTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// One AppProcess per class, shared by all its tests through IClassFixture, so state left
		/// by one test is what the next one starts from.
		/// </summary>
		readonly AppProcess app;

		public AppTests(AppProcess app)
		{
			this.app = app;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the running application is not a
		/// CyritroApplication.
		/// </summary>
		static CyritroApplication Application => (CyritroApplication)ActivityThread.Application;

		/// <summary>What the app sends the gateway ("TYPE BODY") while it parses the sentences.</summary>
		static string[] Replies(params string[] sentences)
		{
			// Each sentence is turned into an NMEA message, parsed as SMDP and handed to the
			// parser in the order given. Whatever the app sends meanwhile is projected to "TYPE
			// BODY", so a version answer whose body starts "MDT," reads "V MDT,..." and its first
			// comma field is "V MDT".
			return AppProcess.SentBy(() =>
			{
				foreach (var sentence in sentences)
					SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage(sentence)));
			}, o => o.MessageType + " " + o.MessageBody).ToArray();
		}

		[Fact]
		public void Start_BuildsAndStartsEveryPluginThenShowsTheLogin()
		{
			var seen = app.Call(() =>
			{
				var engine = Application.Engine;
				// Every non-abstract subclass of Plugin in the app assembly; IsSubclassOf leaves
				// out Plugin itself. Both lists are sorted by full name before they are joined, so
				// the comparison ignores the order in which the engine holds its plugins, but a
				// plugin missing, extra or loaded twice makes it fail.
				var pluginTypes = typeof(CyritroApplication).Assembly.GetTypes()
					.Where(t => t.IsSubclassOf(typeof(Plugin)) && !t.IsAbstract)
					.OrderBy(t => t.FullName);
				// The keys are kept in the order Login, Messaging, Eld, and only if the main menu
				// holds them, so "1,4,20" means all three are present.
				var menu = ServiceContainer.GetService<BaseMenu>("main.menu");
				return new[]
				{
					engine.Started.ToString(),
					string.Join(",", pluginTypes) == string.Join(",", engine.Plugins.Select(p => p.GetType()).OrderBy(t => t.FullName)) ? "every plugin" : "",
					SmdpMessage.AllowSending.ToString(),
					string.Join(",", new[] { MenuKey.Login, MenuKey.Messaging, MenuKey.Eld }.Where(k => menu.Menu.Any(m => m.Key == k))),
				};
			});

			Assert.Equal(new[] { "True", "every plugin", "True", "1,4,20" }, seen);
			Assert.Equal(ViewConst.ELDLogin, app.FirstView);
		}

		[Fact]
		public void ViewManager_ShowsViewsAndGoesBack()
		{
			var seen = app.Call(() =>
			{
				var views = ServiceContainer.GetService<ViewManager>();
				var steps = new List<string>();
				// Each step runs the action, pumps for 100 so the view change is processed, then
				// records the view id, the front fragment's type and the depth of the activity's
				// view stack.
				Action<Action> step = a =>
				{
					a();
					AppProcess.Pump(100);
					var main = (BaseActivity)views.Owner;
					steps.Add(views.ViewId + " " + main.FrontFragment.GetType().Name + " " + main.ViewStack.Count);
				};
				step(() => views.ShowView(ViewConst.Home));
				step(() => views.ShowView(ViewConst.About));
				step(() => views.ShowView(ViewConst.Logs));
				step(() => views.Owner.OnBackPressed());
				step(() => views.Owner.OnBackPressed());
				return steps.ToArray();
			});

			// Going forward adds one to the stack each time (1, 2, 3); each back press removes one
			// and brings back the view shown before it.
			Assert.Equal(new[]
			{
				"0 MainView 1",
				"99 AboutView 2",
				"60 LogFragment 3",
				"99 AboutView 2",
				"0 MainView 1",
			}, seen);
		}

		[Fact]
		public void Bluetooth_SelectsTheConfiguredChannelAndSwitchesBetween20And60()
		{
			var seen = app.Call(() =>
			{
				var manager = ServiceContainer.GetService<IDeviceChannelManager>();
				var selector = BluetoothSelector.This;
				// The state line joins the selected channel, the BLE flag, whether the selector's
				// channel == the manager's selection, the Bluetooth-channel flag and the "devid"
				// config value (0 when it is missing). At 20 the BLE flag is False and devid
				// follows the channel to 20.
				Func<string> state = () => string.Join(" ", manager.SelectedChannel.Channel, selector.IsBleDevice,
					selector.Channel == manager.SelectedChannel, selector.IsBluetoothDeviceChannel, RuntimeEnvironment.This.Config.GetInt("devid", 0));
				var steps = new List<string> { state() };
				selector.SwitchDeviceChannel(20);
				steps.Add(state());
				// Switching back to 60 puts the configured channel back for the tests that follow.
				selector.SwitchDeviceChannel(60);
				steps.Add(state());
				return steps.ToArray();
			});

			Assert.Equal(new[] { "60 True True True 60", "20 False True True 20", "60 True True True 60" }, seen);
		}

		/// <summary>A device where the vendor navigation came from the store.</summary>
		class StoreDevice : Android.App.Application
		{
			/// <summary>
			/// Reports the store's installer package for any package name asked about.
			/// </summary>
			class Packages : PackageManager
			{
				public override string GetInstallerPackageName(string packageName) => "com.android.vending";
			}

			public override PackageManager PackageManager { get; } = new Packages();
		}

		[Fact]
		public void NavigationLicence_IsRefusedWithoutALicenceFile()
		{
			var seen = app.Call(() =>
			{
				// The maps folder is created first, so a missing folder is not what makes the
				// licence fail.
				var maps = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "CyradexNavigation", "Maps");
				Directory.CreateDirectory(maps);
				var application = ServiceContainer.GetService<Android.App.Application>();
				// The fake application is registered in place of the real one until the finally
				// block registers the saved instance again.
				ServiceContainer.AddService<Android.App.Application>(new StoreDevice());
				try
				{
					var navigation = new CyradexNavigation();
					navigation.Initialize(null);
					// The last value checks that nothing was written into the maps folder.
					return new[] { navigation.License.HasLicense, navigation.License.IsProvisionedDevice, navigation.Connected, Directory.GetFiles(maps).Any() };
				}
				finally
				{
					ServiceContainer.AddService(application);
				}
			});

			Assert.Equal(new[] { false, false, false, false }, seen);
		}

		/// <summary>The vendor navigation installed beside the app, with its (empty) maps folder.</summary>
		static void WithVendorNavigation(string data)
		{
			// data is the device's data root handed over by AppProcess; packages.txt lists the
			// vendor navigation package.
			Directory.CreateDirectory(Path.Combine(data, "sdcard", "CyradexNavigation", "Maps"));
			File.WriteAllText(Path.Combine(data, "system", "packages.txt"), "com.cyradex.fleet\n");
		}

		[Fact]
		public void NavigationLicence_OfAnInstalledVendorNavigationIsRequestedAtStartAndStaysRefused()
		{
			// A device of its own, disposed by using, so the shared fixture is never started with
			// the vendor navigation present.
			using (var device = new AppProcess(true, WithVendorNavigation))
			{
				var seen = device.Call(() =>
				{
					var sent = new List<string>();
					var entry = SmdpBase.GatewayEntry;
					// Records each message type and still forwards it to the saved entry so the
					// message goes out. If "lq" has not been sent after 10000 the wait ends and
					// the first value is false.
					SmdpBase.GatewayEntry = o => { sent.Add(((SmdpBase)o).MessageType); entry(o); };
					AppProcess.PumpUntil(() => sent.Contains("lq"), 10000);
					SmdpBase.GatewayEntry = entry;
					// The cast throws if a different INavigation is registered.
					var navigation = (CyradexNavigation)ServiceContainer.GetService<Cyritro.Service.NavAPI.INavigation>();
					return new[] { sent.Contains("lq"), navigation.License.HasLicense, navigation.Connected };
				});

				Assert.Equal(new[] { true, false, false }, seen);
			}
		}

		[Fact]
		public void Exit_WithAnInstalledVendorNavigationShutsTheEngineDown()
		{
			var device = new AppProcess(true, WithVendorNavigation);

			// Disposing shuts the engine down, as Exit does.
			Assert.Null(Record.Exception(() => device.Dispose()));
		}

		[Fact]
		public void Navigation_OfADorlerenUnitIsTheDorlerenOne()
		{
			var seen = app.Call(() =>
			{
				var info = ServiceContainer.GetService<DeviceInfo>();
				info.NavOwner = Cyritro.Service.NavAPI.NavOwner.Dorleren;
				try
				{
					// InstallComplete is what picks the INavigation again for the owner just set.
					// The finally block resets the owner to None and calls it once more so later
					// tests get the default navigation back.
					Cyritro.Presentation.ShellScript.ApkInstallReceiver.InstallComplete(null, EventArgs.Empty);
					return ServiceContainer.GetService<Cyritro.Service.NavAPI.INavigation>().GetType().Name + " " + info.IsByod;
				}
				finally
				{
					info.NavOwner = Cyritro.Service.NavAPI.NavOwner.None;
					Cyritro.Presentation.ShellScript.ApkInstallReceiver.InstallComplete(null, EventArgs.Empty);
				}
			});

			Assert.Equal("DorlerenNavigation False", seen);
		}

		[Fact]
		public void DvirReview_ListsTheUpdatesAndTheDefectsOfEachPart()
		{
			var text = app.Call(() =>
			{
				// The report is built from a comma-separated list of part type ids: one tractor
				// part and one first-trailer part.
				var report = new DVIRInspectionReportItem((int)TractorPartTypeID.BrakesParking + "," + (int)Trailer1PartTypeID.Doors)
				{
					DriverId = "D7",
					Date = new DateTime(2024, 3, 1, 8, 30, 0, DateTimeKind.Utc),
					Comments = "Left door bent",
					Trailer1Name = "T-100",
					Trailer2Name = "T-200",
				};
				var update = new DVIRInspectionReportUpdateItem(report, UpdateStatusType.VehicleUnsatisfactoryRepairRequired, DvirReportUpdateType.PostInspection);
				return DVIRHelper.BuildReviewText(Android.App.Application.Context, report, new List<DVIRInspectionReportUpdateItem> { update });
			});

			// Removing empty entries makes the check independent of blank lines and of either line
			// ending.
			var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(new[]
			{
				"Signed by D7 on " + new DateTime(2024, 3, 1, 8, 30, 0, DateTimeKind.Utc).ToLocalTime(),
				"Status: Defects found",
				"The driver has signed the report.",
				"Left door bent",
				"Defects:",
				"[Tractor]",
				"-Brakes, Parking",
				"[T-100]",
				"-Doors",
			}, lines);
		}

		[Fact]
		public void EldStatusText_FollowsTheStatusCode()
		{
			var texts = app.Call(() => new[]
			{
				StatusCode.Driving.GetStatusString(),
				StatusCode.DRIVER_STATUS_1.GetStatusString(),
				StatusCode.PersonalUseOn.GetStatusString(),
				StatusCode.ExemptDriving.GetStatusString(),
				StatusCode.LogIn.GetStatusString(),
				ELDHelper.GetOriginString(EventRecordOrigin.AutoByELD),
			});

			Assert.Equal(new[] { "Driving", "Off Duty", "Personal Conveyance", "Adverse Driving", "LogIn", "Engine" }, texts);
		}

		[Fact]
		public void FineLocationCheck_ReportsDeniedAsTheAppNeverAsksForIt()
		{
			Assert.False(app.Call(() => PermissionManager.This.HasFineLocationPermission(false)));
		}

		[Fact]
		public void EmsText_NamesDataTypesAndUnits()
		{
			// NONE gives an empty string; a value outside the enum, such as 9999, comes back as
			// its number for both data types and units.
			var texts = app.Call(() => new[]
			{
				EmsStringSupport.GetDataTypeText(UnitSupport.Sm27DataType.TRIP_TIME, null),
				EmsStringSupport.GetDataTypeText(UnitSupport.Sm27DataType.NONE, null),
				EmsStringSupport.GetDataTypeText((UnitSupport.Sm27DataType)9999, null),
				EmsStringSupport.GetUnitText(UnitSupport.Sm27UnitType.KILOMETER_PER_HOUR),
				EmsStringSupport.GetUnitText(UnitSupport.Sm27UnitType.CELSIUS),
				EmsStringSupport.GetUnitText((UnitSupport.Sm27UnitType)9999),
			});

			Assert.Equal(new[] { "Trip Timer", "", "9999", "km/h", "°C", "9999" }, texts);
		}

		[Fact]
		public void VersionQuery_IsAnsweredForTheTerminalOnly()
		{
			// The two queries differ only in their last field; only the one for MDT is answered,
			// so a single reply is expected.
			var replies = app.Call(() => Replies("1,0,61,Q,V,MDT", "1,0,62,Q,V,XYZ"));

			var reply = Assert.Single(replies).Split(',');
			// Fields 2, 4 and 5 are not checked; only the count, the prefix of field 1 and field 3
			// are.
			Assert.Equal(6, reply.Length);
			Assert.Equal("V MDT", reply[0]);
			Assert.StartsWith("1.0 M-Nav/", reply[1]);
			Assert.Equal("Android", reply[3]);
		}

		[Fact]
		public void CemSettingsQuery_AnswersTheLastSettings()
		{
			// The first sentence sets the settings for 49; the query is then answered with exactly
			// that body, and the filter keeps only "SM " replies.
			var replies = app.Call(() => Replies("1,0,71,SM,49,1,10,Harsh brake,", "1,0,72,Q,SM,49").Where(m => m.StartsWith("SM ")).ToArray());

			Assert.Equal(new[] { "SM 49,1,10,Harsh brake," }, replies);
		}

		[Fact]
		public void CemSettings_WithoutEventsEndTheSubscription()
		{
			var replies = app.Call(() => Replies("1,0,73,SM,49,1,10,Harsh brake,", "1,0,74,SM,49,0,,").Where(m => m.StartsWith("ES ")).ToArray());

			// LastOrDefault is null when no "ES " message was sent, and that fails the assertion.
			Assert.Equal("ES 6,0", replies.LastOrDefault());
		}

		[Fact]
		public void DashboardStatus_ShowsConnectivityAndRetries()
		{
			var texts = app.Call(() =>
			{
				// Connected with 3 retries reads "Online:3"; disconnected with 0 retries reads
				// "Offline". Both states are left false and 0 after the test.
				var status = ServiceContainer.GetService<Presentation.OnlineStatus>();
				var connected = StateService.This.Find<BoolState>("qube.connectivity");
				var retries = StateService.This.Find<IntState>("total.retry.count");
				var seen = new List<string>();
				connected.Value = true;
				retries.Value = 3;
				seen.Add(status.RetryStatus);
				connected.Value = false;
				retries.Value = 0;
				seen.Add(status.RetryStatus);
				return seen.ToArray();
			});

			Assert.Equal(new[] { "Online:3", "Offline" }, texts);
		}

		/// <summary>Runs the steps and returns the exception the app raised as unhandled meanwhile, "" when none.</summary>
		static string Unhandled(Action steps)
		{
			// Only the last exception raised while the steps run is kept, since each one
			// overwrites error. Anything raised before the handler is added or after it is removed
			// is not seen.
			var error = "";
			EventHandler<Android.Runtime.RaiseThrowableEventArgs> told = (s, e) => error = e.Exception.ToString();
			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += told;
			steps();
			Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser -= told;
			return error;
		}

		[Fact]
		public void ReadingNotification_TappedWhenTheInboxIsEmptyCrashesNothing()
		{
			var crash = app.Call(() =>
			{
				var error = Unhandled(() =>
				{
					// The reading notification's target is given as an extra, as a tap on the
					// notification would give it. The pump of 500 lets the activity handle the
					// intent before the inbox is counted.
					Application.StartActivity(new Android.Content.Intent(Application, typeof(Presentation.MainActivity))
						.PutExtra("com.cyritro.notify.ui.target", "com.cyritro.notify.reading")
						.AddFlags(Android.Content.ActivityFlags.SingleTop | Android.Content.ActivityFlags.NewTask));
					AppProcess.Pump(500);
				});
				return ServiceContainer.GetService<Service.Messaging.IMessageService>().Inbox.Count + " " + error;
			});

			Assert.Equal("0 ", crash);
		}

		[Fact]
		public void DotTransferLogs_OpenedBeforeTheUnitHasAVehicleCrashesNothing()
		{
			var crash = app.Call(() =>
			{
				var error = Unhandled(() =>
				{
					ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.ELD_Dot_Inspection_Transfer_Logs);
					AppProcess.Pump(300);
				});
				// Home is shown again afterwards so the next test does not start on the transfer
				// screen.
				ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.Home);
				AppProcess.Pump(100);
				// True proves the unit really had no vehicle while the view was shown.
				return (ServiceContainer.GetService<IELDService>().CurrentVehicle == null) + " " + error;
			});

			Assert.Equal("True ", crash);
		}

		[Fact]
		public void UnassignedUse_PairsEachStartWithTheNextEnd()
		{
			var items = app.Call(() =>
			{
				// The items are out of time order. The one expected pair means the unauthorized
				// driving at 10 (Yard) is closed by the next unauthorized on-duty at 30 (Depot):
				// 20 minutes, "Yard - Depot". The Driving at 20 is not part of it, the on-duty at
				// 50 has no start before it, and the driving at 60 has no end after it, so neither
				// makes an item.
				var t = new DateTime(2024, 3, 1, 8, 0, 0, DateTimeKind.Utc);
				Func<StatusCode, int, string, ELDDriverLogItem> at = (code, minutes, place) =>
					new ELDDriverLogItem { Status = code, StatusTime = t.AddMinutes(minutes), Location = place };
				var log = new List<ELDDriverLogItem>
				{
					at(StatusCode.UnauthorizedOnDuty, 50, "Depot"),
					at(StatusCode.UnauthorizedDriving, 10, "Yard"),
					at(StatusCode.Driving, 20, "Road"),
					at(StatusCode.UnauthorizedOnDuty, 30, "Depot"),
					at(StatusCode.UnauthorizedDriving, 60, "Depot"),
				};
				return Presentation.ELD.ELDUnassignedUseItem.FromLogItemList(log)
					.Select(u => u.StartTime.Minute + "-" + u.EndTime.Minute + " " + u.Duration.TotalMinutes + " " + u.Location).ToArray();
			});

			Assert.Equal(new[] { "10-30 20 Yard - Depot" }, items);
		}
	}
}
