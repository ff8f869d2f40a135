/*
 * Tests that drive the driver screens the way a user would, through app.Host text commands (type,
 * tap, item, back, screen), and read the app's state through app.Call. The gateway's answers are
 * fed in as SMDP sentences, by Confirm for the ELD login and by Setting for the driver settings.
 * DriverEldScreenTests runs Reset for every test, since xUnit builds a new test class instance per
 * test, so each test starts with nobody logged in and the ELD login showing. DriverScreenTests
 * switches the app to the driver login once per fixture and keeps the driver logged in across its
 * tests, so a test that logs off or changes a setting puts it back for the next one. Tap and
 * ClosePopups are shared by the other screen tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro;
using Cyritro.Service.Driver;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Views;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.App.Screens
{
	/// <summary>
	/// The driver's ELD screens as the host drives them: login, the driver panel, the duty status
	/// dialog, co-driver login and change driver. The gateway's answers are put in as it sends them.
	/// </summary>
	[Collection("Evteza")]
	public class DriverEldScreenTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// Shared by all tests of the class through IClassFixture; the shared "Evteza" collection
		/// keeps these tests from running in parallel with the other app tests.
		/// </summary>
		readonly AppProcess app;

		public DriverEldScreenTests(AppProcess app)
		{
			this.app = app;
			// The constructor runs before every test, so each one starts from a clean login
			// screen.
			app.Call(() => Reset());
		}

		/// <summary>
		/// The cast throws if another IELDService implementation is registered.
		/// </summary>
		static ELDService Eld => (ELDService)ServiceContainer.GetService<IELDService>();

		/// <summary>The server's answer to a login: the driver's settings (HS,5), US rules, then the end of his log (HS,11).</summary>
		static bool Confirm(string driverId, string pin)
		{
			// The settings come first: after them the driver is authenticated and has the real
			// name the settings carry, which is "Ann Driver" for every id used here. Returning
			// true lets the helper serve as the result of an app.Call lambda.
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7,HS,{0}", HoursOfService.EldServiceHost.DriverSettings(driverId, pin))));
			// Then the driver's log the app asks for at login.
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,8,HS,11,{0},0", driverId)));
			AppProcess.Pump(200);
			return true;
		}

		/// <summary>Closes the popups the engine raises by itself (Bluetooth off, messages), as a driver would.</summary>
		internal static bool ClosePopups()
		{
			// ToList takes a snapshot so dismissing does not change the registry while it is being
			// enumerated. Dialogs shown as their own activity are closed by finishing those
			// activities.
			foreach (var d in CommonDialog.Registry.Values.ToList())
				d.Dismiss();
			foreach (var a in Android.App.ActivityThread.Activities.OfType<CommonDialogActivity>())
				a.Finish();
			AppProcess.Pump(100);
			return true;
		}

		/// <summary>Every driver logged off and the ELD login showing.</summary>
		static bool Reset()
		{
			// The snapshot is needed because logging a driver out removes him from the list being
			// walked.
			foreach (var d in Eld.GetAllLoggedInDriverUsers().ToList())
				Eld.ProcessLogout(d.DriverID, "", false, false);
			AppProcess.Pump(200);
			ClosePopups();
			ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.ELDLogin);
			AppProcess.Pump(200);
			return true;
		}

		/// <summary>
		/// The host's text dump of the current screen: views as #id "text", and list rows as
		/// "[index] text" under their list's line.
		/// </summary>
		string Screen() => app.Host("screen");

		void Login(string driverId, string pin)
		{
			app.Host("type usernameEditor " + driverId);
			app.Host("type passwordEditor " + pin);
			app.Host("tap loginButton");
			app.Call(() => ClosePopups());
		}

		/// <summary>
		/// Returns the host's answer to the item command for the row showing the text.
		/// </summary>
		string Item(string list, string text) => Tap(app, list, text);

		/// <summary>What the app sends the gateway ("TYPE BODY") while the host runs the command.</summary>
		static string[] SentBy(string command) => AppProcess.SentBy(() => AppProcess.Execute(command), o => o.MessageType + " " + o.MessageBody).ToArray();

		/// <summary>Taps the row showing the text in the list or grid.</summary>
		internal static string Tap(AppProcess app, string list, string text)
		{
			// Skips to the line naming the list, then takes the first later line containing "] "
			// plus the text. For a row "[3] ELD" the index between the brackets is "3", so the
			// host gets "item grid_menu 3". First throws when no row matches.
			var rows = app.Host("screen").Split('\n').SkipWhile(l => !l.Contains("#" + list + " ")).Skip(1).ToList();
			var row = rows.First(l => l.Contains("] " + text)).Trim();
			return app.Host("item " + list + " " + row.Substring(1, row.IndexOf(']') - 1));
		}

		void OpenPanel()
		{
			Login("JOHN", "1234");
			app.Call(() => Confirm("JOHN", "1234"));
			// A driver the server knows already comes back to his panel at login.
			if (Screen().Contains("#grid_menu "))
				Item("grid_menu", "ELD");
		}

		[Fact]
		public void EldLogin_LogsTheDriverInAndTheServerConfirmsHim()
		{
			// Login alone reaches the home menu, but the driver stays unauthenticated until the
			// server's answer is parsed.
			Login("ALEX", "1234");

			Assert.Contains("#grid_menu", Screen());
			Assert.Equal("ALEX False", app.Call(() => Eld.DriverID + " " + Eld.GetDriver().IsAuthenticated));

			app.Call(() => Confirm("ALEX", "1234"));

			Assert.Equal("True Ann Driver", app.Call(() => Eld.GetDriver("ALEX").IsAuthenticated + " " + Eld.GetDriver("ALEX").Realname));
		}

		[Fact]
		public void EldLogin_RefusesAWrongPinOfAKnownDriver()
		{
			// The first login and Confirm make the server's pin 1234 known for RITA; Reset then
			// logs her out so the second login is checked against it.
			Login("RITA", "1234");
			app.Call(() => Confirm("RITA", "1234"));
			app.Call(() => Reset());

			app.Host("type usernameEditor RITA");
			app.Host("type passwordEditor 9999");
			app.Host("tap loginButton");

			Assert.Contains("Your password has changed. Enter your current password.", Screen());
			// The wrong pin leaves nobody logged in.
			Assert.Equal(0, app.Call(() => Eld.LoggedInDriverCount));
		}

		[Fact]
		public void Logoff_FromTheHomeMenuSendsTheLogOutRecord()
		{
			Login("NICK", "1234");
			app.Call(() => Confirm("NICK", "1234"));
			Item("grid_menu", "Logoff");
			app.Host("tap NO");
			app.Host("tap SIGN LOGS");

			// Only the messages sent by the final YES are captured; the NO and SIGN LOGS steps are
			// answered before it. SentBy runs the host command inside the app, hence inside
			// app.Call.
			var sent = app.Call(() => SentBy("tap YES"));

			Assert.Contains(sent, s => s.StartsWith("HS 3,NICK,") && s.Contains(",1006,"));
			Assert.Contains("MainActivity \"ELD Login\"", Screen());
		}

		[Fact]
		public void Logoff_WhileDrivingRecordsOnDutyWithTheReasonBeforeTheLogOut()
		{
			Login("DAN", "1234");
			app.Call(() => Confirm("DAN", "1234"));
			// The status is set directly rather than through the screen; the logoff then asks for
			// a reason in the Textbox.
			app.Call(() => { Eld.UpdateDutyStatus("DAN", "1234", StatusCode.Driving, ""); return true; });
			Item("grid_menu", "Logoff");
			app.Host("type Textbox Stopped at yard");

			// The first YES sends the status record carrying the typed reason; the NO, SIGN LOGS,
			// YES sequence after it is the same logout as in the test above.
			var onDuty = app.Call(() => SentBy("tap YES"));
			app.Host("tap NO");
			app.Host("tap SIGN LOGS");
			var loggedOut = app.Call(() => SentBy("tap YES"));

			Assert.Contains(onDuty, s => s.StartsWith("HS 3,DAN,") && s.Contains(",1002,") && s.Contains(",Stopped at yard,"));
			Assert.Contains(loggedOut, s => s.StartsWith("HS 3,DAN,") && s.Contains(",1006,"));
		}

		[Fact]
		public void EldPanel_OpensFromTheMenuOnlyOnceTheServerConfirmedTheDriver()
		{
			Login("PAT", "1234");

			// Before the server's answer the panel is refused and a popup says so; it is closed
			// before the second try.
			Item("grid_menu", "ELD");
			Assert.Contains("Driver Not Authenticated", Screen());
			app.Call(() => ClosePopups());

			app.Call(() => Confirm("PAT", "1234"));
			Item("grid_menu", "ELD");

			Assert.Contains("#driverName \"Ann Driver\"", Screen());
		}

		[Fact]
		public void StatusChange_RecordsTheDutyStatusTheDriverPicks()
		{
			OpenPanel();

			app.Host("tap eld_btn_change_status");
			// OK stays disabled until a status is picked in the list.
			Assert.Contains("#dialog_bt_ok \"OK\" [disabled]", Screen());
			Item("dialog_listview", "Non-Driving");
			app.Host("tap dialog_bt_ok");

			Assert.Equal(StatusCode.MiscClockNonDriving, app.Call(() => Eld.GetDriver("JOHN").Status));
			Assert.Contains("#driverName", Screen());
		}

		[Fact]
		public void Motion_PutsTheDriverOnDutyIntoDriving()
		{
			OpenPanel();
			app.Call(() => { Eld.UpdateDutyStatus("JOHN", "1234", StatusCode.OnDuty, ""); return true; });

			// The status is read in the same call, after a pump of 300, while the vehicle is still
			// moving. The next call stops the motion and closes the popups so later tests do not
			// start moving.
			var moving = app.Call(() => { StateService.This.Find<BoolState>("eld.moving_state").Value = true; AppProcess.Pump(300); return Eld.GetDriver("JOHN").Status; });
			app.Call(() => { StateService.This.Find<BoolState>("eld.moving_state").Value = false; ClosePopups(); return true; });

			Assert.Equal(StatusCode.Driving, moving);
		}

		[Fact]
		public void ChangePin_HandsTheNewPinToTheOfficeWhichConfirmsIt()
		{
			Login("KATE", "1234");
			app.Call(() => Confirm("KATE", "1234"));
			Item("grid_menu", "ELD");
			app.Host("tap eld_btn_nav");
			// Row 4 of the panel menu asks for the driver's pin before its page opens;
			// btn_passwordchange is reached after CONTINUE.
			app.Host("item menuListView 4");
			app.Host("type Textbox 1234");
			app.Host("tap CONTINUE");
			app.Host("tap btn_passwordchange");
			app.Host("type ELDChangePIN_currentPinField 1234");
			app.Host("type ELDChangePIN_newPinField 4321");
			app.Host("type ELDChangePIN_confirmNewPinField 4321");
			app.Host("tap ELDChangePIN_SaveBtn");
			app.Host("tap OK");

			// The office's answer carrying 4321 is what the stored password is then checked
			// against.
			app.Call(() => Confirm("KATE", "4321"));

			Assert.Equal("4321", app.Call(() => Eld.GetDriver("KATE").Password));
		}

		[Fact]
		public void Panel_OpenedBeforeItsDriverIsKnownShowsEmptyGauges()
		{
			// Shown right after Reset, so no driver is logged in when the panel opens.
			app.Call(() => { ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.ELD_Driver_Panel); AppProcess.Pump(300); return true; });

			Assert.Equal(ViewConst.ELD_Driver_Panel, app.Call(() => ServiceContainer.GetService<ViewManager>().ViewId));
			Assert.Contains("#on_duty_graph", Screen());
		}

		[Fact]
		public void PanelMenu_ShippingDocumentsOpensTheManifest()
		{
			OpenPanel();
			app.Host("tap eld_btn_nav");

			Item("menuListView", "Shipping Documents");

			Assert.Equal(ViewConst.ELD_Manifest, app.Call(() => ServiceContainer.GetService<ViewManager>().ViewId));
		}

		[Fact]
		public void PanelMenu_DvirOpensTheLogsForTheInspection()
		{
			OpenPanel();
			app.Host("tap eld_btn_nav");

			Item("menuListView", "DVIR");

			Assert.Contains("MainActivity \"DOT Inspection\"", Screen());
			Assert.Equal(ViewConst.ELD_DriverLogsList_View, app.Call(() => ServiceContainer.GetService<ViewManager>().ViewId));
		}

		[Fact]
		public void CoDriverLogin_AddsASecondDriverBesideTheActiveOne()
		{
			OpenPanel();

			// LUKE is never confirmed, so the panel shows his id as typed, while JOHN stays the
			// active driver.
			app.Host("tap eld_btn_coDriver");
			app.Host("tap manifestButton");
			app.Host("type username_editor LUKE");
			app.Host("type Password_editor 5678");
			app.Host("tap login_button");

			Assert.Equal("JOHN 2", app.Call(() => Eld.DriverID + " " + Eld.LoggedInDriverCount));
			Assert.Contains("#driverName \"LUKE\"", Screen());
		}

		[Fact]
		public void ChangeDriver_MakesTheOnDutyCoDriverActiveOnceHeGivesHisPin()
		{
			// JOHN is put in Waiting first; MARY logs in as co-driver with row 2 of the duty
			// status spinner picked and is confirmed, so she also carries the real name "Ann
			// Driver".
			OpenPanel();
			app.Host("tap eld_btn_change_status");
			Item("dialog_listview", "Waiting");
			app.Host("tap dialog_bt_ok");
			app.Host("tap eld_btn_coDriver");
			app.Host("tap manifestButton");
			app.Host("type username_editor MARY");
			app.Host("type Password_editor 5678");
			app.Host("item spin_duty_status 2");
			app.Host("tap login_button");
			app.Call(() => Confirm("MARY", "5678"));
			app.Host("back");

			// The row tapped must be MARY's: the pin the prompt takes is her 5678, and she then
			// becomes the active driver.
			Item("BaseButtonList", "Ann Driver");
			Assert.Contains("Please confirm the password of Ann Driver.", Screen());
			app.Host("type Textbox 5678");
			app.Host("tap CONTINUE");
			app.Host("tap eld_btn_coDriver");

			Assert.Equal("MARY", app.Call(() => Eld.DriverID));
		}
	}

	/// <summary>
	/// The driver's login, status and work time screens, which the gateway turns on in place of the
	/// ELD login (setting 8, login type 1) with a status list (setting 9); ignition on asks for the PIN.
	/// </summary>
	[Collection("Evteza")]
	public class DriverScreenTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// Shared by all tests of the class; the driver's login persists between them.
		/// </summary>
		readonly AppProcess app;

		public DriverScreenTests(AppProcess app)
		{
			this.app = app;
			app.Settle();
			// ClosePopups runs after Setup, which always returns true.
			app.Call(() => Setup() && DriverEldScreenTests.ClosePopups());
		}

		static DriverService Driver => ServiceContainer.GetService<DriverService>();

		static bool Setup()
		{
			// Once the login service is active the settings were already sent, so they go out once
			// per fixture. Otherwise the wait of up to 10000 lets the runtime finish starting
			// before the settings are parsed.
			if (Driver.loginService.Activated)
				return true;
			AppProcess.PumpUntil(() => RuntimeEnvironment.This.Initialized, 10000);
			// The status list goes in before the login type. In that list Driving ends up with
			// status id 1 and Rest with 2, as the tests below check.
			foreach (var setting in new[] { "SM,9,2,Driving,1,1,Rest,2,0,1,1,2", "SM,8,1" })
				SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7," + setting)));
			// Ignition on is what makes the login screen ask for the PIN.
			StateService.This.Find<BoolState>("ignition").Value = true;
			AppProcess.Pump(300);
			return true;
		}

		void LogIn()
		{
			// A driver still logged in from an earlier test is kept, so only the first test that
			// needs it logs in.
			if (app.Call(() => Driver.LoginState))
				return;
			app.Host("type Edittext_loginscreen_Ignition 1234");
			app.Host("tap Button_loginscreen_logon");
			// The status list appears after the PIN, with Rest in row 1; Driving is the status
			// picked to start in.
			Assert.Contains("[1] Rest", app.Host("screen"));
			DriverEldScreenTests.Tap(app, "status_list", "Driving");
		}

		[Fact]
		public void Login_TakesThePinAndTheStatusTheDriverStartsIn()
		{
			// Logs the driver off first if an earlier test left him logged in, so the login screen
			// is showing.
			app.Call(() => { if (Driver.LoginState) Driver.ChangeIdState(false, "", false); AppProcess.Pump(200); return true; });
			Assert.Contains("\"Log In\"", app.Host("screen"));

			LogIn();

			Assert.Equal("True 1", app.Call(() => Driver.LoginState + " " + Driver.statusService.StatusId));
			Assert.Contains("] Log Out", app.Host("screen"));
		}

		[Fact]
		public void WorkTime_ShowsSinceWhenTheDriverIsLoggedIn()
		{
			LogIn();

			DriverEldScreenTests.Tap(app, "grid_menu", "Logs");

			var screen = app.Host("screen");
			Assert.Contains("\"Work Time\"", screen);
			// The date is taken from DateTime.Now in the current culture, the same way the row is
			// expected to show it.
			Assert.Contains("] Login Time | " + DateTime.Now.ToString("ddd dd MMM"), screen);
		}

		[Fact]
		public void Logoff_TakesTheStatusTheDriverLeavesIn()
		{
			LogIn();
			// Home is shown first because an earlier test may have left another view in front.
			app.Call(() => { ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.Home); AppProcess.Pump(200); return true; });

			DriverEldScreenTests.Tap(app, "grid_menu", "Log Out");
			Assert.Contains("\"Log Off\"", app.Host("screen"));
			DriverEldScreenTests.Tap(app, "status_list", "Rest");

			Assert.Equal("False 2", app.Call(() => Driver.LoginState + " " + Driver.statusService.StatusId));
			Assert.Contains("#Button_loginscreen_logon", app.Host("screen"));
		}

		[Fact]
		public void IgnitionOnStatus_ChangesByItselfAfterADialogCoveredTheList()
		{
			LogIn();

			var status = app.Call(() =>
			{
				var schedule = ServiceContainer.GetService<IScheduleTaskService>();
				// A schedule service built with 20 stands in for the registered one; the finally
				// block stops it and registers the saved one again.
				var ticking = new ScheduleTaskService(20);
				ServiceContainer.AddService<IScheduleTaskService>(ticking);
				try
				{
					// Status is set to the default logoff status, then the ignition-on status view
					// is shown and covered by a dialog before the popups are closed.
					Driver.ChangeStatus(Driver.statusService.DefaultLogoff.Status, false);
					Evteza.RunTime.EngineContext.Engine.FindPlugin<Presentation.Driver.DriverPlugin>("Driver").ShowStatusView(StatusViewState.ChangeInIgnitionOn);
					AppProcess.Pump(200);
					new CommonDialog("Notice", new List<string> { "OK" }).ShowDialog();
					AppProcess.Pump(200);
					DriverEldScreenTests.ClosePopups();
					// Nobody taps the list; the expected 1 is the Driving entry, so the status
					// must change by itself during this pump.
					AppProcess.Pump(1500);
					return Driver.statusService.StatusId;
				}
				finally
				{
					ticking.Stop();
					ServiceContainer.AddService(schedule);
					ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.Home);
					AppProcess.Pump(200);
				}
			});

			Assert.Equal(1, status);
		}

		/// <summary>
		/// Returns true so it can serve as the result of an app.Call lambda.
		/// </summary>
		static bool Setting(string setting)
		{
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7," + setting)));
			AppProcess.Pump(300);
			return true;
		}

		[Fact]
		public void BreakAlert_ShowsWhenTheServersWorkLimitIsNearlyReached()
		{
			LogIn();

			// A limit of 1 minute with the alert 2 minutes ahead: the work time timer's next run alerts.
			app.Call(() => Setting("SM,32,1,45,15,2"));
			// The wait ends after 8000 even if no dialog activity has appeared, and then the
			// screen is checked anyway.
			app.Call(() => AppProcess.PumpUntil(() => Android.App.ActivityThread.Activities.OfType<CommonDialogActivity>().Any(), 8000));
			var screen = app.Host("screen");
			app.Host("tap OK");
			// The second setting replaces the short limit so later tests do not get the alert.
			app.Call(() => Setting("SM,32,270,45,15,10"));

			Assert.Contains("A break is required. Remaining working time:", screen);
			Assert.DoesNotContain("A break is required", app.Host("screen"));
		}

		[Fact]
		public void WorkTimeOver_TheSecondBreakAlertShowsUntilTheDriverConfirms()
		{
			LogIn();

			// The DT message is dispatched straight to the NMEA dispatcher, as it would arrive
			// from the unit.
			app.Call(() => { NmeaDispatcher.This.Parse("DT", new NmeaDataMessage("PX,DT,2,1")); AppProcess.Pump(300); return true; });
			var screen = app.Host("screen");
			app.Host("tap OK");

			Assert.Contains("Your working time is over.", screen);
			Assert.DoesNotContain("Your working time is over.", app.Host("screen"));
		}

		[Fact]
		public void AutoLogoff_AsksTheDriverAfterIgnitionOffAndLogsHimOff()
		{
			LogIn();
			// This setting adds the auto logoff to login type 1; it is put back to "SM,8,1,0" at
			// the end.
			app.Call(() => Setting("SM,8,1,1,120,60"));

			app.Call(() => { StateService.This.Find<BoolState>("ignition").Value = false; AppProcess.Pump(300); return true; });
			Assert.Contains("\"Log Off\"", app.Host("screen"));
			DriverEldScreenTests.Tap(app, "status_list", "Rest");
			Assert.Contains("Do you want to log off?", app.Host("screen"));
			app.Host("tap YES");
			// The state is read before the setting and ignition are restored, so later tests find
			// the PIN screen again.
			var state = app.Call(() => Driver.LoginState + " " + Driver.statusService.StatusId);
			app.Call(() => { Setting("SM,8,1,0"); StateService.This.Find<BoolState>("ignition").Value = true; AppProcess.Pump(300); return true; });

			Assert.Equal("False 2", state);
		}
	}
}
