/*
 * Drives the running app through gateway sentences and host screen commands, then checks the text
 * dumps that app.Host("screen") returns. Sentences are built with a shared sequence counter and
 * handed to Send. Send parses them inside the app process and gives the single result to the
 * MessageGateway, then pumps the app so the screen catches up. The constructor settles the app and
 * calls Home, so each test starts from the main menu. The AppProcess fixture is shared by the
 * whole class, so modules, logins and routes left by one test stay for the next. ActivateRoute
 * therefore cancels the route held in the static activated field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cyritro.Service.RPM;
using Cyritro.Service.Workflow.Data;
using Cyritro.Views;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The screens the gateway's messages open: routes (RPM and workflow), EMS, driver feedback, CEM,
	/// VIM alerts and training videos, driven as the start host drives them, with the gateway's side
	/// handed to the app's message gateway as its device channel hands it on.
	/// </summary>
	[Collection("Evteza")]
	public class RoutesEmsScreenTests : IClassFixture<AppProcess>
	{
		/// <summary>
		/// One app process shared by every test in the class through IClassFixture; its state
		/// carries over from test to test.
		/// </summary>
		readonly AppProcess app;
		/// <summary>
		/// Static, so it keeps counting across test instances; the prefix increment means the first
		/// sentence carries 601. A fresh number matters because GatewayTests shows a repeated
		/// server sequence is acknowledged but not handled again.
		/// </summary>
		static int sequence = 600;

		/// <summary>
		/// xUnit builds a new instance for each test, so Settle and Home run before every test.
		/// </summary>
		public RoutesEmsScreenTests(AppProcess app)
		{
			this.app = app;
			app.Settle();
			Home();
		}

		/// <summary>Closes what is open above the home menu.</summary>
		void Home()
		{
			// At most eight passes, each closing one layer, so a screen that never closes cannot
			// loop forever; if Main is not reached it returns without failing.
			for (int i = 0; i < 8; i++)
			{
				// The dump's first line is the header of the top activity, as in "== MainActivity
				// \"Main\" ==".
				var screen = app.Host("screen");
				if (screen.StartsWith("== MainActivity \"Main\" =="))
					return;
				// The order of checks matters: a close button is tried first, then buttonControl,
				// then a top activity other than MainActivity is finished in process, and only a
				// MainActivity screen falls back to the back key.
				if (screen.Contains("#close_button"))
					app.Host("tap close_button");
				else if (screen.Contains("#buttonControl"))
					app.Host("tap buttonControl");
				else if (!screen.Split('\n')[0].Contains("MainActivity"))
					// The EMS alert has no button and stays until its alert clears; it is finished here.
					app.Call(() => { Android.App.ActivityThread.TopActivity.Finish(); AppProcess.Pump(100); return true; });
				else
					app.Host("back");
			}
		}

		/// <summary>A sentence from the gateway; the server's sequence number is added in front of the type.</summary>
		void Gateway(string source, string body)
		{
			// Example: Gateway("1,0", "SM,47,1") with the counter at 600 builds the body
			// "1,0,601,SM,47,1", which ToNmeaMessage wraps as a "$...*HH" sentence.
			Send(Encoding.ASCII.GetBytes(MessageHelper.ToNmeaMessage("{0}", source + "," + ++sequence + "," + body)));
		}

		/// <summary>
		/// Unlike Gateway, it adds no sequence number, as for the GPRMC position sentence.
		/// </summary>
		void Nmea(string sentence)
		{
			Send(Encoding.ASCII.GetBytes(MessageHelper.ToNmeaMessage("{0}", sentence)));
		}

		/// <summary>A binary sentence from the gateway: an application id and its payload.</summary>
		void Binary(int appId, string flags, byte[] payload)
		{
			// Example: Binary(102, ",1", p) with the counter at 601 gives the header
			// "3,0,602,B,102,,1", which is field 4 "102", an empty field 5 and field 6 "1"; the
			// payload is escaped before BuildPacket adds it.
			Send(SmdpBinary.BuildPacket("3,0," + ++sequence + ",B," + appId + "," + flags, MessageHelper.Escape(payload)));
		}

		/// <summary>
		/// The RPM type byte goes first, byte 1 stays zero, and the body starts at index 2, so a
		/// 10-byte body makes a 12-byte payload sent as application 101.
		/// </summary>
		void Rpm(byte type, byte[] body)
		{
			var data = new byte[body.Length + 2];
			data[0] = type;
			Array.Copy(body, 0, data, 2, body.Length);
			Binary(101, ",0", data);
		}

		void Send(byte[] packet)
		{
			// The packet reaches the lambda through an environment variable rather than a capture,
			// so it is Base64-encoded to travel as text.
			Environment.SetEnvironmentVariable("CYRITRO_TEST_PACKET", Convert.ToBase64String(packet));
			app.Call(() =>
			{
				var packet = Convert.FromBase64String(Environment.GetEnvironmentVariable("CYRITRO_TEST_PACKET"));
				var read = new List<NmeaDataMessage>();
				// read.Single() throws unless the bytes scan to exactly one sentence, which fails
				// the test on a malformed packet.
				new NmeaDataScanner(read.Add).Receive("gateway", packet, packet.Length);
				((MessageGateway)ServiceContainer.GetService<IMessageGateway>()).AcceptMessage(read.Single());
				// The 300 ms pump lets the screens react to the message before the next host
				// command reads them.
				AppProcess.Pump(300);
				return true;
			});
		}

		void Ignition(bool ignition, int modem = 3)
		{
			// Only the modem and ignition fields vary, and the current UTC time fills the time and
			// date fields; Ignition(true) puts "1" in the ignition field and Ignition(false) puts
			// "0".
			Gateway("3,0", string.Format("EN,CPGS,1227,25,{0},20,1,{1},{2:HHmmss},{2:ddMMyy},A42", modem, ignition ? 1 : 0, DateTime.UtcNow));
		}

		void LogIn()
		{
			// The driver service's ID state is set in process before the gateway's U sentence
			// brings the same ID 1234 with the name that the route screens later show.
			app.Call(() => { ServiceContainer.GetService<Cyritro.Service.Driver.IDriverService>().ChangeIdState(true, "1234"); return true; });
			Gateway("3,0", "U,1,1234,John Smith");
		}

		[Fact]
		public void DriverFeedback_ActivationAddsTheMetricReport_AndAnEventRaisesItsAlert()
		{
			Gateway("1,0", "SM,47,1");
			app.Host("tap Metric Report");
			// Ignition goes off and then on before the event, in the same order the VIM test uses
			// to reach its alert.
			Ignition(false);
			Ignition(true);
			Gateway("1,0", "SE,7,1,1");
			// The alert is captured before Home finishes it.
			var alert = app.Host("screen");
			Home();
			app.Host("tap Metric Report");

			Assert.Contains("AlertPopupActivity", alert);
			Assert.Contains("#title_view \"Brake Use\"", alert);
			Assert.Contains("TextView #dwTripNumView_EventCoast \"1\"", app.Host("screen"));
			// Turning the module off removes the home-menu entry once Home returns to the main
			// menu.
			Gateway("1,0", "SM,47,0");
			Home();
			Assert.DoesNotContain("Metric Report", app.Host("screen"));
		}

		[Fact]
		public void Ems_DashboardShowsDcuData_AndItsMenuOpensTripReportSettingsAndDiagnostics()
		{
			Gateway("1,0", "SM,25,1,1");
			Gateway("1,0", "SM,28,1");
			Gateway("1,0", "SM,42,1");
			app.Host("tap EMS");
			// The value 1500 sent from source "1,4" is the one the dashboard, and later the list
			// item, must show.
			Gateway("1,4", "b,17,1500");
			var dashboard = app.Host("screen");
			app.Host("menu menu__tripReport");
			var report = app.Host("screen");
			app.Host("back");
			app.Host("menu menu__emsMessages");
			var settings = app.Host("screen");
			app.Host("item list 2");
			var layout = app.Host("screen");
			app.Host("menu menu__dtDismiss");
			// The last screen is read only in the final assertion, where "[9] RPM | 1500" must
			// appear.
			app.Host("item list 3");

			Assert.Contains("TextView #ems_db_tv_detail_2 \"1500\"", dashboard);
			Assert.Contains("== MainActivity \"Trip Report\" ==", report);
			Assert.Contains("[1] RPM rpm", report);
			Assert.Contains("== MainActivity \"EMS Settings\" ==", settings);
			Assert.Contains("[2] Dashboard Layout", settings);
			Assert.Contains("Spinner #spinner_row2Describe", layout);
			Assert.Contains("[9] RPM | 1500", app.Host("screen"));
		}

		[Fact]
		public void Ems_ThresholdExceededShowsThePopup()
		{
			Gateway("1,0", "SM,25,1,1");
			// A value from the same "1,4" source, with no screen opened first, is enough to bring
			// up the popup over the current screen.
			Gateway("1,4", "b,1,8");

			Assert.Contains("over EmsPopupActivity", app.Host("screen"));
		}

		[Fact]
		public void Cem_OpenEventShowsItsMessage_AndOkClosesIt()
		{
			// The 3 after the module switch matches the 3 in the SE sentence, and that link ties
			// the event to "Door open".
			Gateway("1,0", "SM,49,1,3,Door open,x,y,z");
			Gateway("1,0", "SE,6,3,1");
			var popup = app.Host("screen");
			app.Host("tap android:button1");

			Assert.Contains("== AlertDialog \"CEM\" over CemPopupActivity ==", popup);
			Assert.Contains("#android:message \"Door open\"", popup);
			Assert.DoesNotContain("CemPopupActivity", app.Host("screen"));
		}

		[Fact]
		public void Vim_IgnitionOnShowsTheAlert_AndOverSpeedDisablesTheMenu()
		{
			Gateway("1,0", "SM,48,1,50,20");
			Ignition(false);
			Ignition(true);
			var alert = app.Host("screen");
			app.Host("tap buttonControl");
			// A standard RMC fix with 40.0 in the speed-over-ground field; the following ignition
			// sentence makes the app re-evaluate with that speed in place.
			Nmea(string.Format("GPRMC,{0:HHmmss},A,4530.000,N,07336.000,W,40.0,90.0,{0:ddMMyy},,", DateTime.UtcNow));
			Ignition(true);
			// Read inside the app process, because the menu lives there.
			var enabled = app.Call(() => ServiceContainer.GetService<BaseMenu>("main.menu")[MenuKey.Messaging].Enabled);
			// Switching the module off must re-enable the menu, which the last assertion checks.
			Gateway("1,0", "SM,48,0,50,20");

			Assert.Contains("#Message \"A vehicle sensor needs attention.\"", alert);
			Assert.False(enabled);
			Assert.True(app.Call(() => ServiceContainer.GetService<BaseMenu>("main.menu")[MenuKey.Messaging].Enabled));
		}

		[Fact]
		public void Rpm_RequestConfirmAndRunARoute()
		{
			Gateway("1,0", "SM,50,1");
			Ignition(false);
			LogIn();
			// The request screen opens on login, so it is captured straight after LogIn.
			var request = app.Host("screen");
			app.Host("type route_request_route_1_text North 1");
			app.Host("tap route_request_request_button");
			// A header with RouteValid for the typed name is what brings up the confirm screen
			// captured next.
			Rpm(RpmDataOptions.RouteHeaderResponse, BinarySerializer.ToBytes(new RouteHeaderResponseSmdp
			{
				RouteHeaderResponses = new[] { new RouteHeaderInfoSmdp { RouteDisplayName = "North 1", ErrorInfo = new ErrorInfoSmdp { ErrorMessage = "ok", ReasonCode = RpmReasonCodeSmdp.RouteValid } } }
			}));
			var confirm = app.Host("screen");
			app.Host("tap btn_confirm_route");
			var statuses = new[] { new TaskStatusSmdp { StatusID = 1, Value = "Absent" }, new TaskStatusSmdp { StatusID = 2, Value = "Riding", IsDefault = true } };
			// The configuration defines stop type 1 and task type 1, which every stop and task
			// below refers to by those IDs.
			Rpm(RpmDataOptions.ConfigurationPush, BinarySerializer.ToBytes(new ProfileConfigurationSmdp
			{
				FleetConfigurationSmdp = new[] { new FleetConfigurationSmdp() },
				StopsConfiguration = new[] { new StopConfigurationSmdp { StopType = new StopTypeSmdp { StopTypeId = 1, DisplayLabel = "Stop" } } },
				TasksConfiguration = new[] { new TaskConfigurationSmdp { TaskType = new TaskTypeSmdp { TaskTypeId = 1, SubjectLabel = "Student", TaskStatuses = statuses } } },
			}));
			// Example: stop(2, "School") makes stop 2 at "School St" with task 20, since the task
			// ID is the stop ID times 10.
			Func<long, string, StopSmdp> stop = (id, name) => new StopSmdp
			{
				StopId = id, StopTypeId = 1, DisplayName = name, Location = name + " St",
				Tasks = new[] { new TaskSmdp { TaskId = id * 10, TaskTypeId = 1, SubjectId = 101, SubjectDescription = "Anna", TaskStatuses = statuses } },
			};
			var route = new RouteSmdp { RouteId = 77, DisplayName = "North 1", Stops = new[] { stop(1, "Depot"), stop(2, "School") } };
			// RouteAssigned with route 77 and two stops, Depot then School, so the stop view shows
			// Depot with "Next: School".
			Rpm(RpmDataOptions.RouteConfirmationResponse, BinarySerializer.ToBytes(new RouteResponseSmdp
			{
				RoutesResponses = new[] { new RouteResponseInfoSmdp { Route = route, RouteId = 77, ErrorInfo = new ErrorInfoSmdp { ReasonCode = RpmReasonCodeSmdp.RouteAssigned } } }
			}));
			Home();
			app.Host("tap Routes");
			// Tapping Routes first shows the safety device setup titled with the route name;
			// confirming it opens the stop view.
			var safety = app.Host("screen");
			app.Host("tap btnConfirm");
			var stopView = app.Host("screen");
			app.Host("tap stop_list_view_set_arrived");
			var task = app.Host("screen");
			// Back leaves the task screen; the routes menu then lists the assigned route as a
			// button.
			app.Host("back");
			app.Host("menu rpm_routes");

			Assert.Contains("TextView #route_request_driver_number \"John Smith\"", request);
			Assert.Contains("TextView #textview_route_1_name \"North 1\"", confirm);
			Assert.Contains("== MainActivity \"Safety Device Setup: North 1\" ==", safety);
			Assert.Contains("TextView #stop_view_label_name \"Depot\"", stopView);
			Assert.Contains("\"Next: School\"", stopView);
			Assert.Contains("TextView #nameText \"Anna\"", task);
			Assert.Contains("Button #btn_route_1 \"Route North 1\"", app.Host("screen"));
		}

		[Fact]
		public void Workflow_AssignmentsAreCounted_AndASearchResultOpensTheSearchView()
		{
			Gateway("1,0", "SM,50,2");
			Ignition(false);
			LogIn();
			Home();
			app.Host("tap Workflow");
			// One header with RouteAssigned status is what makes the new-assignments count read
			// "1".
			var routes = new[] { new RouteHeaderSmdp { RouteInstanceID = Guid.NewGuid(), RouteDisplayName = "Route 9", CompositeId = "Route 9", EventStatus = EventStatus.RouteAssigned } };
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowRouteAssignmentSmdp { MessageType = MessageTypeSmdp.RouteAssignment, ResponseCode = ResponseCodeSmdp.Success, Routes = routes }));
			var request = app.Host("screen");
			// The search response names the same route, so the search view's list has one row.
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new RouteSearchResponseSmdp { MessageType = MessageTypeSmdp.RouteSearch, ResponseCode = ResponseCodeSmdp.Success, RouteName = "Route 9", Routes = routes }));

			Assert.Contains("TextView #driverName \"Driver John Smith\"", request);
			Assert.Contains("TextView #newAssignmentsCount \"1\"", request);
			Assert.Contains("ListView #routeList [1 rows]", app.Host("screen"));
		}

		[Fact]
		public void Workflow_ANewAssignmentOpensTheRespondConfirmation()
		{
			// No login: the RPM test's request screen opens on the login change.
			Gateway("1,0", "SM,50,2");
			Ignition(false);
			Home();
			app.Host("tap Workflow");
			// With no RouteDisplayName, the list row shows the CompositeId "Route 12".
			var routes = new[] { new RouteHeaderSmdp { RouteInstanceID = Guid.NewGuid(), CompositeId = "Route 12", EventStatus = EventStatus.RouteAssigned } };
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowRouteAssignmentSmdp { MessageType = MessageTypeSmdp.RouteAssignment, ResponseCode = ResponseCodeSmdp.Success, Routes = routes }));
			app.Host("tap newAssignments");
			var rows = app.Host("screen");
			// Rows in the dump read like "[3] Route 12"; the first such line is taken and trimmed.
			var row = rows.Split('\n').First(l => l.Contains("] Route 12")).Trim();
			// Substring(1, IndexOf(']') - 1) takes the index between the brackets: for "[3] Route
			// 12", IndexOf gives 2, so the result is "3".
			app.Host("item routesListView " + row.Substring(1, row.IndexOf(']') - 1));
			var respond = app.Host("screen");
			app.Host("tap acceptNotificationButton");

			Assert.Contains("TextView #routeName \"Route 12\"", respond);
			Assert.Contains("TextView #RouteRespondAccept \"Please confirm the route.\"", respond);
		}

		/// <summary>The route statuses the app sends the server while the host runs the command.</summary>
		static EventStatus[] RouteStatusesSentBy(string command)
		{
			// Only the packets the app sends while the command runs are scanned; null packets are
			// dropped.
			var sent = new List<EventStatus>();
			foreach (var packet in AppProcess.SentBy(() => AppProcess.Execute(command), o => o.Packet).Where(p => p != null))
				new NmeaDataScanner(n => { if (n.GetField(4) == "102" && n.GetField(6) == "2") sent.Add(BinarySerializer.ToObject<RouteStatusUpdateRequestSmdp>(n.GetBinField(7)).EventStatus); }).Receive("app", packet, packet.Length);
			return sent.ToArray();
		}

		[Fact]
		public void Workflow_AnActivatedRouteStarts_AndItsFirstStopShowsItsTask()
		{
			ActivateRoute();
			var start = app.Host("screen");
			// Run through app.Call, because the capture and the command both take place inside the
			// app process.
			var sent = app.Call(() => RouteStatusesSentBy("tap startRoute"));
			app.Host("menu menu_workflow");

			Assert.Contains("TextView #routeName \"R-201\"", start);
			Assert.Contains("TextView #stopCount \"1\"", start);
			// Exactly one status is sent, and it is RouteStarted, so a second or missing update
			// fails.
			Assert.Equal(new[] { EventStatus.RouteStarted }, sent);
			Assert.Contains("TextView #tvTextView \"Pick up\"", app.Host("screen"));
		}

		[Fact]
		public void Workflow_ARouteTheOfficeEchoedAsStarted_OpensItsCurrentStopsTask()
		{
			Guid id = ActivateRoute();
			app.Host("tap startRoute");
			// The office echoes RouteStarted for the same instance ID that ActivateRoute returned.
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new RouteStatusUpdateResponseSmdp { MessageType = MessageTypeSmdp.RouteStatusUpdate, ResponseCode = ResponseCodeSmdp.Success, RouteInstanceID = id, EventStatus = EventStatus.RouteStarted }));
			app.Host("menu menu_workflow");

			Assert.Contains("TextView #tvTextView \"Pick up\"", app.Host("screen"));
		}

		/// <summary>
		/// Static, so the next test instance can cancel the route this one left; on the first use
		/// it is Guid.Empty.
		/// </summary>
		static Guid activated;

		/// <summary>Workflow on, the office assigns R-201 (one stop, one "Pick up" task) accepted, the driver activates it and opens its start view.</summary>
		Guid ActivateRoute()
		{
			Gateway("1,0", "SM,50,2");
			Ignition(false);
			// The office cancels the route an earlier test left running.
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowRouteAssignmentSmdp { MessageType = MessageTypeSmdp.RouteCanceled, ResponseCode = ResponseCodeSmdp.Success, Routes = new[] { new RouteHeaderSmdp { RouteInstanceID = activated } } }));
			Home();
			app.Host("tap Workflow");
			// The new ID is stored in activated and also returned to the caller.
			Guid id = activated = Guid.NewGuid(), stopTask = Guid.NewGuid(), pickUp = Guid.NewGuid();
			// Each of the three stop attributes gets a fresh ID, and the stop instance below gives
			// each one a value with the same IDs.
			var attributes = new[] { "StopLocation", "StopBoundaryRadius", "StopArrivalTimeDelay" }.Select(n => new StopAttribute { AttributeID = Guid.NewGuid(), InternalName = n }).ToList();
			// The header label "Pick up" is the text the start tests find in tvTextView.
			var label = new ActionField { ActionFieldType = ActionFieldType.Label, ActionFieldDisplayPosition = ActionFieldDisplayPosition.Header, Label = "Pick up" };
			// Two tasks: the stop-level task that the stop instance uses, and the task-level one
			// whose single action holds the label.
			var workflow = new Service.Workflow.Data.Workflow { StopAttributes = attributes, WorkflowTasks = new List<WorkflowTask> { new WorkflowTask { TaskID = stopTask, ObjectType = WorkflowObjectType.Stop },
				new WorkflowTask { TaskID = pickUp, ObjectType = WorkflowObjectType.Task, WorkflowActions = new List<WorkflowAction> { new WorkflowAction { ActionFields = new List<ActionField> { label } } } } } };
			var stop = new StopInstanceSmdp { TaskID = stopTask,
				StopInstanceAttributeSmdps = attributes.Select(a => new StopInstanceAttributeSmdp { AttributeID = a.AttributeID, LatValue = 45, LongValue = -73, NumericValue = 1 }).ToList(),
				TaskInstanceSmdps = new List<TaskInstanceSmdp> { new TaskInstanceSmdp { TaskID = pickUp, TaskInstanceAttributeSmdps = new List<TaskInstanceAttributeSmdp> { new TaskInstanceAttributeSmdp() } } } };
			var route = new RouteInstanceSmdp { RouteInstanceID = id, CompositeId = "R-201", StopInstanceSmdps = new List<StopInstanceSmdp> { stop },
				RouteInstanceAttributeSmdps = new List<RouteInstanceAttributeSmdp> { new RouteInstanceAttributeSmdp() } };
			var routes = new[] { new RouteHeaderSmdp { RouteInstanceID = id, CompositeId = "R-201", EventStatus = EventStatus.RouteAccepted } };
			// The header arrives as RouteAccepted, after which the host taps Activate.
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowRouteAssignmentSmdp { MessageType = MessageTypeSmdp.RouteAssignment, ResponseCode = ResponseCodeSmdp.Success, Routes = routes }));
			app.Host("tap Activate");
			// The workflow definition is sent before the route instance that refers to its task
			// IDs.
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowSettingResponseSmdp { MessageType = MessageTypeSmdp.WorkflowSetting, ResponseCode = ResponseCodeSmdp.Success, UpdateWorkflowDefinition = true, Workflow = workflow }));
			Binary(102, ",1", BinarySerializer.ToBytes<ResponseSmdp>(new WorkflowInstanceResponseSmdp { MessageType = MessageTypeSmdp.WorkflowInstance, ResponseCode = ResponseCodeSmdp.Success, RouteInstance = route }));
			// View opens the start view that the tests read for the route name and the stop count
			// of 1.
			app.Host("tap View");
			return id;
		}

		[Fact]
		public void TrainingVideos_ActivationAddsTheButton_WhichAsksForThePlayer()
		{
			// Switching the module on adds the home-menu entry that the first assertion finds.
			Gateway("1,0", "SM,54,1");

			Assert.Contains("] Training Videos", app.Host("screen"));
			// The tap's own output holds the chooser intent used to pick a player.
			Assert.Contains("android.intent.action.CHOOSER", app.Host("tap Training Videos"));
		}
	}
}
