/*
 * Drives the app in its own process through start-host commands. Sentences are handed to the SMDP
 * parser as if from the gateway, popups are dismissed, and the home menu is reopened before each
 * step. All tests share one AppProcess through the xUnit class fixture, so messages and states one
 * test leaves behind are seen by the next. Helpers parse the text dumps printed by the screen
 * command to find rows and buttons.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Cyritro.Views;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.App.Screens
{
	/// <summary>
	/// The inspection report (DVIR) and message screens, opened from the home menu and driven as
	/// the start host drives them; messages come in as the gateway hands them to the app.
	/// </summary>
	[Collection("Evteza")]
	public class DvirMessagesScreenTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// Form 5 with definition 57, named Delivery; the received instance and the canned message
		/// in the forms test refer to it.
		/// </summary>
		const string Layout = "<form name=\"Delivery\" form=\"5\" def=\"57\">" +
			"<string name=\"po\" label=\"PO\" header=\"true\" required=\"true\" size=\"10\"/>" +
			"<decimal name=\"qty\" label=\"Qty\" precision=\"4\" scale=\"1\"/></form>";

		readonly AppProcess app;

		public DvirMessagesScreenTests(AppProcess app)
		{
			this.app = app;
		}

		/// <summary>
		/// Static, so the lambdas passing it to app.Call capture nothing. It must run inside the
		/// app's domain. It pumps 300 ms so the app handles the message before the next step, then
		/// returns what the parser returned.
		/// </summary>
		static bool Receive(string sentence)
		{
			var parsed = SmdpParser.This.Parse(SmdpMessage.Parse(MessageHelper.ToNmeaMessage(sentence)));
			AppProcess.Pump(300);
			return parsed;
		}

		/// <summary>
		/// Closes the popups that show (new messages; the Bluetooth notice of a unit with no paired
		/// gateway comes back now and then) with their first button, and returns what they showed.
		/// </summary>
		string Dismiss()
		{
			var shown = "";
			string screen;
			// Handles up to eight popups. The top-activity check runs first, so no screen dump is
			// taken once MainActivity is on top. Each pass taps the first buttonControl label in
			// the dump.
			for (int i = 0; i < 8 && app.Call(() => Android.App.ActivityThread.TopActivity?.GetType().Name != "MainActivity")
				&& (screen = app.Host("screen")).Contains("CommonDialogActivity"); i++)
			{
				shown += screen;
				app.Host("tap " + Regex.Match(screen, "#buttonControl \"([^\"]+)\"").Groups[1].Value);
			}
			return shown;
		}

		/// <summary>Runs a host command on the screen under the popups.</summary>
		string Do(string command)
		{
			Dismiss();
			return app.Host(command);
		}

		/// <summary>Back to the home menu, then a tap on its item with the given text.</summary>
		void Open(string menuText)
		{
			string screen = "";
			// Up to eight tries. On a MainActivity view other than Main it goes back; on any other
			// activity it has the ViewManager show Home directly.
			for (int i = 0; i < 8 && !(screen = Do("screen")).Contains("MainActivity \"Main\""); i++)
			{
				if (screen.Contains("MainActivity"))
					Do("back");
				else
					app.Call(() => { ServiceContainer.GetService<ViewManager>().ShowView(ViewConst.Home); AppProcess.Pump(300); return true; });
			}
			// The last dump is the home menu's, so the row index comes from it. If eight tries
			// were not enough, Row fails the test with that dump.
			app.Host("item grid_menu " + Row(screen, menuText));
		}

		/// <summary>Index of the first list row on the screen that shows the text.</summary>
		static int Row(string screen, string text)
		{
			// Rows print with an indented [n] prefix; a line such as "  [3] Messages" gives 3.
			var row = screen.Split('\n').FirstOrDefault(l => Regex.IsMatch(l, @"^\s+\[\d+\] ") && l.Contains(text));
			Assert.True(row != null, text + " not in\n" + screen);
			return int.Parse(Regex.Match(row, @"\[(\d+)\]").Groups[1].Value);
		}

		[Fact]
		public void Inbox_ShowsAGatewayTextThenOpensRepliesAndDeletesIt()
		{
			Dismiss();
			Assert.True(app.Call(() => Receive("1,0,801,T,101500 131226,7,0,0,0,0,,,Load at dock 4")));
			// The new message's popup must show the text before it is dismissed.
			Assert.Contains("#Message \"Load at dock 4\"", Dismiss());

			Open("Messages");
			var inbox = Do("menu action_filter_all") + Do("screen");
			Assert.Contains("MainActivity \"Inbox\"", inbox);

			Do("item listview " + Row(inbox, "Load at dock 4"));
			var reading = Do("screen");
			Assert.Contains("#messagePrompt \"Load at dock 4\"", reading);
			Assert.Contains("#tv_prompt \"Received:\"", reading);

			// The canned list, or the editor while the server has sent no canned messages.
			Do("menu action_reply");
			Assert.Matches("#lvCannedMenu|#etComposer", Do("screen"));

			Open("Messages");
			Do("item listview " + Row(Do("screen"), "Load at dock 4"));
			Do("menu action_delete_message");
			// Deleting asks for confirmation, answered Yes.
			Do("tap Yes");
			Open("Messages");
			Assert.DoesNotContain("Load at dock 4", Do("screen"));
		}

		[Fact]
		public void RouteSearch_WithWorkflowOffKeepsTheHomeMenu()
		{
			Open("Route Search");

			Assert.Contains("MainActivity \"Main\"", Do("screen"));
		}

		[Fact]
		public void Canned_PicksAServerMessageAndSendsItToTheOutbox()
		{
			// Arrives as a canned message from the server, which the write menu then lists.
			Assert.True(app.Call(() => Receive("1,0,802,M,1,3,1,Arrived at pickup,Arrived,0,0,")));

			Open("Messages");
			Do("menu action_write");
			var canned = Do("screen");
			Do("item lvCannedMenu " + Row(canned, "Arrived at pickup"));
			Assert.Contains("#etComposer \"Arrived at pickup\"", Do("screen"));
			Do("menu menu_send");

			Open("Messages");
			Do("menu action_sentMessage");
			var sent = Do("screen");
			Assert.Contains("MainActivity \"Sent\"", sent);
			Do("item listview " + Row(sent, "Arrived at pickup"));
			var reading = Do("screen");
			Assert.Contains("#tv_prompt \"Sent:\"", reading);
			Assert.Contains("#messagePrompt \"Arrived at pickup\"", reading);
		}

		[Fact]
		public void Forms_OpenAReceivedFormAndFillAndSendACannedOne()
		{
			// Four messages: the Layout definition, a filled instance of it, a canned message
			// naming form 5 and definition 57, and a plain text that the read filter must leave
			// out.
			Assert.True(app.Call(() => Receive("1,0,803,FD,5,57," + Layout)));
			Assert.True(app.Call(() => Receive("1,0,804,FI,101500 131226,57,9,1,0,0,0,,,2,PO-88,2.5")));
			Assert.True(app.Call(() => Receive("1,0,805,M,1,4,1,Delivery form,Delivery,0,0,F5/57")));
			Assert.True(app.Call(() => Receive("1,0,806,T,101600 131226,8,0,0,0,0,,,Not a form")));

			Open("Messages");
			Do("menu action_filter_read");
			var forms = Do("screen");
			Assert.DoesNotContain("Not a form", forms);
			Do("item listview " + Row(forms, "Delivery: PO-88"));
			var received = Do("screen");
			Assert.Contains("#et_label \"PO-88\"", received);
			// The menu of a received form offers a reply.
			Assert.Contains("#menu_reply", Do("menu"));

			Open("Messages");
			Do("menu action_write");
			Do("item lvCannedMenu " + Row(Do("screen"), "Delivery form"));
			Assert.Contains("MainActivity \"Delivery\"", Do("screen"));
			// The PO typed here is what labels the sent copy in the Sent list.
			Do("type et_label PO-99");
			Do("menu action_send_form");

			Open("Messages");
			Do("menu action_filter_all");
			Do("menu action_sentMessage");
			Assert.Contains("Delivery: PO-99", Do("screen"));
		}

		[Fact]
		public void Forms_AReplyActionOpensItsLinkedFormWithTheParameterFilled()
		{
			// Receipt is form 8, definition 60. Pickup, form 7 with definition 59, links to it,
			// passing its field at index 0 under the menu label Confirm.
			Assert.True(app.Call(() => Receive("1,0,807,FD,8,60,<form name=\"Receipt\" form=\"8\" def=\"60\">" +
				"<string name=\"ref\" label=\"Ref\" header=\"true\" size=\"10\"/></form>")));
			Assert.True(app.Call(() => Receive("1,0,808,FD,7,59,<form name=\"Pickup\" form=\"7\" def=\"59\">" +
				"<string name=\"po\" label=\"PO\" header=\"true\" size=\"10\"/>" +
				"<linkForm formRef=\"8\" defRef=\"60\"><param index=\"0\"/>Confirm</linkForm></form>")));
			Assert.True(app.Call(() => Receive("1,0,809,FI,101700 131226,59,9,1,0,0,0,,,1,PO-77")));

			Open("Messages");
			Do("menu action_filter_all");
			Do("item listview " + Row(Do("screen"), "Pickup: PO-77"));
			Do("menu Confirm");
			var reply = Do("screen");
			Assert.Contains("MainActivity \"Receipt", reply);
			// The linked form opens with Pickup's PO-77 already in its field.
			Assert.Contains("#et_label \"PO-77\"", reply);
		}

		[Fact]
		public void Dvir_AsksForALoginThenFilesReviewsAndCertifiesAReport()
		{
			// The unit's configuration (diag.txt) turns DVIR on, and the plugin shows its button.
			app.Call(() =>
			{
				// With a driver PIN set but the login state false, DVIR answers with an alert
				// instead of the reports list.
				StateService.This.Find<StringState>(RT.Trigger.DriverPin).Value = "1234";
				StateService.This.Find<BoolState>("login").Value = false;
				return true;
			});
			Open("DVIR");
			Assert.Contains("AlertDialog \"DVIR\"", Do("screen"));
			Do("tap OK");

			app.Call(() =>
			{
				StateService.This.Find<StringState>(RT.Trigger.DriverPin).Value = "1234";
				StateService.This.Find<BoolState>("login").Value = true;
				return true;
			});
			Open("DVIR");
			Assert.Contains("MainActivity \"Inspection Reports\"", Do("screen"));

			Do("tap dvir_inspection_reports_add");
			Do("item tractorGridContent 2");
			Do("tap btnSecondBarRemarks");
			Do("type txtComments Weak battery");
			Do("tap btnSave");
			Do("tap btnSecondBarSubmit");
			var confirm = Do("screen");
			// The confirm screen lists the remark and the ticked item as -Battery; choosing rbBad
			// files the report as Defects found.
			Assert.Contains("Weak battery", confirm);
			Assert.Contains("-Battery", confirm);
			Do("tap rbBad");
			Do("tap _btnRight");
			var list = Do("screen");
			Assert.Contains("| Defects found", list);

			Do("item listview " + Row(list, "Defects found"));
			Assert.Contains("MainActivity \"Review Inspection Report\"", Do("screen"));
			Do("tap btnContinue");
			// Reviewing the report and marking it good turns its list entry into No defects.
			Do("tap rbGood");
			Do("tap _btnRight");
			Assert.Contains("| No defects", Do("screen"));
		}

		[Fact]
		public void Dvir_ANewReportLeavesOutTheTrailer2TabTheGatewayHides()
		{
			app.Call(() =>
			{
				StateService.This.Find<StringState>(RT.Trigger.DriverPin).Value = "1234";
				StateService.This.Find<BoolState>("login").Value = true;
				return Receive("1,0,810,SM,67,3,2,6,1");
			});
			Open("DVIR");
			Do("tap dvir_inspection_reports_add");
			var report = Do("screen");
			// Handled after the report was captured. The shared app keeps what this sentence sets
			// for the other tests in the class.
			app.Call(() => Receive("1,0,811,SM,67,3,0,6,0"));
			Assert.Contains("#label \"Trailer 1\"", report);
			Assert.DoesNotContain("#label \"Trailer 2\"", report);
		}
	}
}
