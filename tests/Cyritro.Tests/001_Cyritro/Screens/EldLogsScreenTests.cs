/*
 * Tests that reach the driver's logs from the ELD panel: log list, a day's log, summary,
 * certifying, adding a record, unidentified records, DOT transfer, PIN change and diagnostics. The
 * driver DRV1 logs in once for the fixture, checked by LoggedIn, and each test then starts at the
 * panel through OpenPanel. Server messages are fed in as SMDP sentences, with times built from
 * Clock.UtcNow so they fall relative to the current day. Because the login persists, tests that
 * change what the server told the app (the time zone, the PIN) call ServerAnswers again to put it
 * back.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.App.Screens
{
	/// <summary>
	/// The driver's logs as the driver reaches them from the ELD panel: the log list, a day's log,
	/// the summary, certifying, adding a record, the unidentified records, the DOT transfer, the
	/// PIN change and the diagnostics screen.
	/// </summary>
	[Collection("Evteza")]
	public class EldLogsScreenTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// Shared by all tests of the class through IClassFixture.
		/// </summary>
		readonly AppProcess app;

		public EldLogsScreenTests(AppProcess app)
		{
			this.app = app;
			// xUnit builds a new instance for each test, so every test starts at the panel.
			OpenPanel();
		}

		/// <summary>The server's answer to the login: the driver's settings (US rules, UTC), the vehicle, then the end of the driver's log.</summary>
		static bool ServerAnswers()
		{
			// The time zone given here is what the day's log shows as "Driver Time Zone | UTC",
			// and TRUCK1 is the vehicle id the added record uses.
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7,HS,{0}", HoursOfService.EldServiceHost.DriverSettings("DRV1", "1234", "UTC"))));
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,8,HS,9,TRUCK1,Carrier,Addr,,,,,,AVL1,ELD1,DOT1,")));
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,9,HS,11,DRV1,0")));
			AppProcess.Pump(200);
			return true;
		}

		static bool LoggedIn()
		{
			// False while the driver does not exist yet.
			var driver = ServiceContainer.GetService<IELDService>().GetDriver("DRV1");
			return driver != null && driver.IsAuthenticated;
		}

		static bool Home()
		{
			ServiceContainer.GetService<ViewManager>().ShowHome();
			AppProcess.Pump(200);
			return true;
		}

		/// <summary>The ELD driver logs in once (the server confirms), then each test starts at the driver's panel.</summary>
		void OpenPanel()
		{
			// Popups left by an earlier test are closed before the screen is used.
			app.Call(() => DriverEldScreenTests.ClosePopups());
			if (!app.Call(() => LoggedIn()))
			{
				app.Host("type usernameEditor DRV1");
				app.Host("type passwordEditor 1234");
				app.Host("tap loginButton");
				app.Call(() => ServerAnswers());
				app.Call(() => DriverEldScreenTests.ClosePopups());
			}
			// The panel is opened from home each time, whichever view the last test left showing.
			app.Call(() => Home());
			DriverEldScreenTests.Tap(app, "grid_menu", "ELD");
			Assert.Contains("#eld_btn_logs", app.Host("screen"));
		}

		string Screen()
		{
			return app.Host("screen");
		}

		[Fact]
		public void LogList_ListsTheLogDaysAndOpensADaysLog()
		{
			app.Host("tap eld_btn_logs");
			var list = Screen();
			Assert.Contains("\"Logs\"", list);
			// Nine rows, one per log day; row 0 is today's log.
			Assert.Contains("#driverlogslistview [9 rows]", list);

			app.Host("item driverlogslistview 0");
			var log = Screen();
			Assert.Contains("\"Driver Log\"", log);
			Assert.Contains("Driver Time Zone | UTC", log);
			Assert.Contains("#status \"LogIn\"", log);

			app.Host("back");
			Assert.Contains("#driverlogslistview", Screen());
		}

		[Fact]
		public void Summary_OpensFromTheLogList()
		{
			app.Host("tap eld_btn_logs");
			app.Host("tap btnTopBarSummary");
			var summary = Screen();
			Assert.Contains("\"Log Summary\"", summary);
			Assert.Contains("#eldLogsSummaryList", summary);
		}

		[Fact]
		public void Certify_SignsAPastLogWithThePinOnly()
		{
			app.Host("tap eld_btn_logs");
			// Row 2 is a past day; a wrong pin is refused and can be tried again before the right
			// one certifies the log.
			app.Host("item driverlogslistview 2");
			app.Host("tap signLogButton");
			Assert.Contains("\"Certify Log\"", Screen());
			app.Host("type Textbox 9999");
			app.Host("tap OK");
			Assert.Contains("The password is wrong.", Screen());
			app.Host("tap TRY AGAIN");
			Assert.Contains("\"Certify Log\"", Screen());
			app.Host("type Textbox 1234");
			app.Host("tap OK");
			Assert.Contains("has been certified", Screen());
			app.Host("tap CLOSE");
			app.Call(() => DriverEldScreenTests.ClosePopups());
			Assert.Contains("#statusLabel \"Certified\"", Screen());
		}

		[Fact]
		public void AddRecord_SavesIntoAPastDayButNotIntoTodayWhileOnDuty()
		{
			// The driver is put on duty so that editing today (row 0) is refused; row 1, a past
			// day, takes the new record.
			app.Call(() => { ServiceContainer.GetService<IELDService>().UpdateDutyStatus("DRV1", "1234", StatusCode.OnDuty, ""); return true; });
			app.Host("tap eld_btn_logs");
			app.Host("item driverlogslistview 0");
			app.Host("menu splus");
			Assert.Contains("You cannot edit the log of today while on duty.", Screen());
			app.Host("tap OK");
			app.Call(() => DriverEldScreenTests.ClosePopups());
			app.Host("back");

			app.Host("item driverlogslistview 1");
			app.Host("menu splus");
			Assert.Contains("\"Add Log Entry\"", Screen());
			// Row 1 of the status list is the status saved as SleeperBerth.
			app.Host("item eld_log_edit_status 1");
			app.Host("tap eld_log_edit_time");
			app.Host("type TimePicker 08:00");
			app.Host("tap OK");
			app.Host("type eld_log_edit_city Montreal");
			app.Host("type eld_log_edit_state QC");
			app.Host("type eld_log_edit_note Forgot to log");
			app.Host("type eld_log_edit_vehicle_id TRUCK1");
			app.Host("tap secondbar_checkmark");
			// The state QC is refused and NY is accepted on the second save.
			Assert.Contains("Please enter a valid state.", Screen());

			app.Host("type eld_log_edit_state NY");
			app.Host("tap secondbar_checkmark");
			var log = Screen();
			Assert.Contains("\"Driver Log\"", log);
			// Exactly one matching location row, so a record saved twice would fail.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "#location \"Montreal,NY\"").Cast<object>());
			Assert.Contains("#status \"SleeperBerth\"", log);
		}

		[Fact]
		public void UnidentifiedRecords_OpenFromTheLogList()
		{
			app.Host("tap eld_btn_logs");
			app.Host("tap btnTopBarUnauthorized");
			var screen = Screen();
			Assert.Contains("\"Unidentified Driver Log\"", screen);
			// The accepting test below ends with the list empty too, so this holds whichever of
			// the two runs first.
			Assert.Contains("#content_ListView [0 rows]", screen);
		}

		/// <summary>The server reports an hour's driving three hours ago while no driver was logged in (HS,12).</summary>
		static bool UnassignedTripReported()
		{
			var now = Clock.UtcNow;
			// The trip starts three hours and ends two hours before now, both in "HHmmss ddMMyy".
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,10,HS,12,{0},45.5,-73.5,1000,100,Montreal QC,{1},45.9,-73.9,1600,101,Laval QC",
				now.AddHours(-3).ToString("HHmmss ddMMyy"), now.AddHours(-2).ToString("HHmmss ddMMyy"))));
			AppProcess.Pump(200);
			return true;
		}

		[Fact]
		public void UnidentifiedRecords_TheDriverAcceptsAnUnassignedTrip()
		{
			app.Call(() => UnassignedTripReported());
			app.Call(() => DriverEldScreenTests.ClosePopups());
			app.Call(() => Home());
			DriverEldScreenTests.Tap(app, "grid_menu", "ELD");
			app.Host("tap eld_btn_logs");
			app.Host("tap btnTopBarUnauthorized");
			Assert.Contains("#content_ListView [1 rows]", Screen());
			app.Host("item content_ListView 0");
			// Accepting needs the driver's pin; afterwards the record leaves the unidentified list
			// and shows in today's log with the trip's start place and the unidentified origin.
			app.Host("tap second_bar_first_button");
			Assert.Contains("Please confirm the password of Ann Driver.", Screen());
			app.Host("type Textbox 1234");
			app.Host("tap CONTINUE");
			app.Call(() => DriverEldScreenTests.ClosePopups());
			Assert.Contains("#content_ListView [0 rows]", Screen());
			app.Host("back");
			app.Host("item driverlogslistview 0");
			var log = Screen();
			Assert.Contains("#location \"Montreal QC\"", log);
			Assert.Contains("#origin \"Unidentified Driver\"", log);
		}

		/// <summary>The server's record of the driver's last status yesterday (HS,3): waiting at a well, an hour before midnight.</summary>
		static bool WaitedAtAWellLastNight()
		{
			// Midnight of the current UTC day minus one hour, so the record is always at 23:00 of
			// the day before; the format puts date and time in two comma fields and the same value
			// fills both {0} places.
			var time = Clock.UtcNow.Date.AddHours(-1).ToString("ddMMyy,HHmmss");
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,11,HS,3,DRV1,,,TRUCK1,1031,{0},DRV1,2,1,0,0,45.5,-73.5,1,1000,3600,,,,,,1031,,0,0,0,Montreal QC,,,,1,{0},,0",
				time)));
			AppProcess.Pump(200);
			return true;
		}

		/// <summary>Draws the day's graph the log screen shows.</summary>
		static bool GraphDrawn()
		{
			// Single throws unless the top activity holds exactly one graph view.
			var graphs = new List<Cyritro.Presentation.ELD.ELDDriverlogTimeGraph>();
			Android.App.ActivityThread.TopActivity.Window.DecorView.GetAllChildViews(graphs);
			var graph = graphs.Single();
			// The graph's own colours are not among the app's resources here.
			graph.HeaderBackgroundColorID = graph.KeyBackgroundColorID = graph.GridBackgroundColorID = graph.GraphAddColorID = graph.FontColorID = graph.CurrentTimeLineColorID = Resource.Color.grey;
			// The graph is given a size before it is drawn onto an 800 by 280 bitmap; an exception
			// while drawing would leave app.Call instead of returning true.
			graph.Layout(0, 0, 800, 280);
			graph.Draw(new Android.Graphics.Canvas(Android.Graphics.Bitmap.CreateBitmap(800, 280, Android.Graphics.Bitmap.Config.Argb8888)));
			return true;
		}

		[Fact]
		public void DayLog_DrawsTheGraphAfterAStatusWithoutARowCarriedOverFromYesterday()
		{
			app.Call(() => WaitedAtAWellLastNight());
			app.Host("tap eld_btn_logs");
			app.Host("item driverlogslistview 0");
			// Row 0 is today, whose first status comes from yesterday's record without a row of
			// its own.
			Assert.True(app.Call(() => GraphDrawn()));
		}

		[Fact]
		public void DotTransfer_SendsTheRequestAndWaits()
		{
			app.Host("tap eld_btn_nav");
			// Row 2 of the panel menu opens the DOT inspection screen.
			app.Host("item menuListView 2");
			Assert.Contains("\"DOT Inspection\"", Screen());
			app.Host("tap btnTopBarTransferLog");
			Assert.Contains("\"Transfer Logs\"", Screen());
			app.Host("tap OK");
			Assert.Contains("The logs of Ann Driver have been sent.", Screen());
			app.Host("tap CLOSE");
			app.Call(() => DriverEldScreenTests.ClosePopups());
			Assert.Contains("waiting for transfer", Screen());
		}

		[Fact]
		public void DotTransfer_ShowsTheRequestOfADriverTheServerGaveNoTimeZone()
		{
			app.Call(() =>
			{
				// Settings without a time zone; the finally block sends the full answers again,
				// UTC included, even when an assertion fails.
				SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,7,HS,{0}", HoursOfService.EldServiceHost.DriverSettings("DRV1", "1234"))));
				AppProcess.Pump(200);
				return true;
			});
			try
			{
				app.Host("tap eld_btn_nav");
				app.Host("item menuListView 2");
				app.Host("tap btnTopBarTransferLog");
				app.Host("tap OK");
				app.Host("tap CLOSE");
				app.Call(() => DriverEldScreenTests.ClosePopups());
				Assert.Contains("waiting for transfer", Screen());
			}
			finally
			{
				app.Call(() => ServerAnswers());
			}
		}

		/// <summary>The gateway's answer to the driver's last transfer request, quoting its time.</summary>
		static bool TransferAnswered()
		{
			// The answer must quote the saved request's time, so it is sent only after OK created
			// the request; RequestTime is formatted with the invariant culture.
			var request = ServiceContainer.GetService<TransferLogsTable>().GetLastDOTTransferLogsData("DRV1");
			SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage("1,3,9,HS,6,DRV1,{0},0,Accepted",
				request.RequestTime.ToString("HHmmss ddMMyy", System.Globalization.CultureInfo.InvariantCulture))));
			AppProcess.Pump(200);
			return true;
		}

		[Fact]
		public void DotTransfer_TheServersAnswerShowsTheResult()
		{
			app.Host("tap eld_btn_nav");
			app.Host("item menuListView 2");
			app.Host("tap btnTopBarTransferLog");
			app.Host("tap OK");
			app.Call(() => TransferAnswered());
			Assert.Contains("The logs of Ann Driver have been transferred.", Screen());
			app.Host("tap CLOSE");
			app.Call(() => DriverEldScreenTests.ClosePopups());
			var screen = Screen();
			Assert.Contains(": Accepted", screen);
			Assert.DoesNotContain("waiting for transfer", screen);
		}

		[Fact]
		public void ChangePin_ConfirmsOnlyWhenTheCurrentPinAndTheNewPinsMatch()
		{
			app.Host("tap eld_btn_nav");
			app.Host("item menuListView 4");
			app.Host("type Textbox 1234");
			app.Host("tap CONTINUE");
			app.Host("tap btn_passwordchange");
			// Save is disabled while the fields are empty. With a wrong current pin and two
			// matching new pins, only the current-pin check stays unchecked and nothing is saved.
			Assert.Contains("#ELDChangePIN_SaveBtn [disabled]", Screen());
			app.Host("type ELDChangePIN_currentPinField 9999");
			app.Host("type ELDChangePIN_newPinField 5678");
			app.Host("type ELDChangePIN_confirmNewPinField 5678");
			app.Host("tap ELDChangePIN_SaveBtn");
			var refused = Screen();
			Assert.Contains("#ELDChangePIN_currentPinCheckbox [unchecked]", refused);
			Assert.Contains("#ELDChangePIN_newPinCheckbox [checked]", refused);

			app.Host("type ELDChangePIN_currentPinField 1234");
			app.Host("tap ELDChangePIN_SaveBtn");
			Assert.Contains("Your PIN has been updated.", Screen());
			app.Host("tap OK");
			Assert.Contains("\"Personal Information\"", Screen());
			// The office keeps the PIN the other tests use.
			app.Call(() => ServerAnswers());
		}

		[Fact]
		public void Diagnostics_ShowsEveryEventAsOk()
		{
			// The diagnostics screen opens from the indicator icon's menu; no event on it may read
			// "Active".
			app.Host("menu driver_group_eld_indicator_icon");
			var screen = Screen();
			Assert.Contains("\"ELD Diagnostics\"", screen);
			Assert.Contains("Unidentified driving records", screen);
			Assert.DoesNotContain("Active", screen);
		}

		/// <summary>The resends the gateway counts; true while the transfer diagnostic is active.</summary>
		static bool Resends(int count)
		{
			// Ignition is set on along with the resend count; the result is whether a diagnostic
			// event with code "4" is current.
			StateService.This.Find<BoolState>("ignition").Value = true;
			StateService.This.Find<IntState>("total.retry.count").Value = count;
			return ServiceContainer.GetService<IELDService>().CurrentELDDiagnosticEvents.Any(e => e.MalfunctionDiagnosticCode == "4");
		}

		[Fact]
		public void DataTransfer_TenResendsRaiseTheTransferDiagnosticUntilTheQueueEmpties()
		{
			Assert.True(app.Call(() => Resends(10)));
			// Going back to 0 clears the diagnostic, so the diagnostics test sees no active event
			// whichever order the tests run in.
			Assert.False(app.Call(() => Resends(0)));
		}
	}
}
