/*
 * Exercises the ELD service through an EldServiceHost that each test creates and disposes in a
 * using block. Tests call the service directly or feed it server lines through Receive, then check
 * the driver objects, the tables reached through Table<T>, the messages captured by SentHs and the
 * popups recorded in Popups.Raised. Tests that change shared StateService states, services or the
 * clock offset put them back in finally blocks, because later tests in the collection see the same
 * ones. Now drops sub-second ticks so that expected times match times written with the HHmmss
 * formats used in messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Locations;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Evteza;
using Evteza.Text.Smdp;
using Cyritro.Tests.Services;
using Xunit;

namespace Cyritro.Tests.HoursOfService
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another, never in parallel, which these
	/// tests need because they share states, services and the database.
	/// </summary>
	[Collection("Evteza")]
	public class ELDServiceTests
	{
		static DateTime Now()
		{
			var now = Clock.UtcNow;
			// Removes the ticks below a whole second: 12:00:05.7 becomes 12:00:05.
			return new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Utc);
		}

		static ELDVehicleSnapshot At(DateTime time)
		{
			// The fixed position 45.5, -73.6 comes back in sent messages as "45.50000" and
			// "-73.60000".
			return new ELDVehicleSnapshot { Time = time, Latitude = 45.5m, Longitude = -73.6m, Satelites_HDOP = "1/8/1.2" };
		}

		[Fact]
		public void LoginCreatesTheDriverAndItsFirstLogAndTheServerConfirmsIt()
		{
			using (var host = new EldServiceHost())
			{
				// An unknown driver id gives NewUser. The driver exists from here on but stays
				// unauthenticated until the server's settings arrive.
				var result = host.Service.ProcessLogin("D1", "1234", StatusCode.OffDuty, assignNewStatus: true);

				Assert.Equal(ProcessLoginResult.NewUser, result);
				var driver = host.Service.GetDriver("D1");
				Assert.Equal("D1", host.Service.DriverID);
				Assert.False(driver.IsAuthenticated);
				var logs = host.Table<DriverLogsTable>().GetDriverLogsByStatusTimeRange("D1", Now().AddHours(-1), Now().AddHours(1));
				// Passing assignNewStatus writes the requested OffDuty right after the LogIn
				// record.
				Assert.Equal(new List<StatusCode> { StatusCode.LogIn, StatusCode.OffDuty }, logs.Select(l => l.Status).ToList());
				var login = host.SentHs(ELDSmdpMessage.EventRecord).First();
				// The event record sent for the login carries the driver id in field 5, the PIN in
				// field 6 and code 1005 in field 9.
				Assert.Equal(new[] { "D1", "1234", "1005" }, new[] { login[5], login[6], login[9] });

				// This settings reply from the server confirms the login: it fills the real name
				// and the duty limits and marks the driver as an authenticated ELD driver.
				host.Receive(EldServiceHost.DriverSettings("D1", "1234"));

				Assert.True(driver.IsAuthenticated);
				Assert.True(driver.IsELDDriver);
				Assert.Equal("Ann Driver", driver.Realname);
				Assert.Equal(840, host.Table<DriverInfoTable>().GetDriverInfo("D1").MaxDutyShiftTimeMinutes);
				// The LoginUpdate popup carries the parsed settings message, whose response code
				// is Success.
				var answer = host.Popups.Raised.Last(p => p.Item1 == ELDPopupEvents.LoginUpdate).Item2 as ELDDriverInfoMessage;
				Assert.Equal(HOSResponseCode.Success, answer.responseCode);
				// A confirmed login sends exactly one log request for the driver.
				Assert.Equal("D1", host.SentHs(ELDSmdpMessage.LogRequest).Single()[5]);
			}
		}

		[Fact]
		public void TheConfirmedDriverTakesTheOfficesLastStatusThenTheLastStatusOfHisLog()
		{
			using (var host = new EldServiceHost())
			{
				var offAt = Now().AddHours(-5);
				host.Service.ProcessLogin("D1", "1234");
				// Fills the empty date and time fields after "AVL1,1001," so that the office's
				// last status record is dated offAt. The driver takes both its status and its
				// time.
				host.Receive(EldServiceHost.DriverSettings("D1", "1234").Replace("AVL1,1001,,,", string.Format("AVL1,1001,{0:ddMMyy},{0:HHmmss},", offAt)));

				var driver = host.Service.GetDriver("D1");
				Assert.Equal(StatusCode.OffDuty, driver.Status);
				Assert.Equal(offAt, driver.StatusTime);

				// A log record for D1 dated one hour ago, newer than the office's, followed by
				// message 11 for D1. After both, the driver's status follows his own log and
				// becomes OnDuty.
				host.Receive(string.Format("3,D1,,,TRUCK1,1002,{0:ddMMyy},{0:HHmmss},D1,2,1,0,,45.50000,-73.60000,1/8/1.2,0,0,,,,,,1002,,0,0,0,,,,,7,{0:ddMMyy},{0:HHmmss},0,0,,,,", Now().AddHours(-1)));
				host.Receive("11,D1,0");

				Assert.Equal(StatusCode.OnDuty, driver.Status);
			}
		}

		[Fact]
		public void AWrongPinIsRefusedUntilTheOfficeResetsIt()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");
				// Logging out first means the next login is checked against the PIN the service
				// has stored.
				host.Service.ProcessLogout("D1", "1234");

				Assert.Equal(ProcessLoginResult.PINMismatch, host.Service.ProcessLogin("D1", "9999"));
				// A PIN mismatch leaves no driver logged in.
				Assert.Equal(0, host.Service.LoggedInDriverCount);
				Assert.Equal(ProcessLoginResult.Success, host.Service.ProcessLogin("D1", "1234"));
				host.Service.ProcessLogout("D1", "1234");

				// After this office message a different PIN no longer mismatches. The driver is
				// treated as new again and has to be confirmed once more.
				host.Receive("8,D1,0");

				Assert.Equal(ProcessLoginResult.NewUser, host.Service.ProcessLogin("D1", "9999"));
				Assert.False(host.Service.GetDriver("D1").IsAuthenticated);
			}
		}

		[Fact]
		public void DutyStatusChangesAreLoggedAndTheRemainingHoursFollow()
		{
			using (var host = new EldServiceHost())
			{
				var driver = host.LoginConfirmed("D1", "1234");
				var summary = driver.DriverInfo.LogSummary;

				// OnDuty from three hours ago. Each check below allows one minute either way for
				// the seconds that pass while the test runs.
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "", false, At(Now().AddHours(-3)));

				Assert.Equal(StatusCode.OnDuty, driver.Status);
				Assert.InRange(summary.ShiftWorkMinutesRemaining, 659, 661);
				Assert.InRange(summary.ShiftDrivingMinutesRemaining, 659, 661);

				// One hour of driving costs an hour of driving time, 660 to 600, but no extra work
				// time, because the three hours since going on duty already count as work.
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.Driving, "", false, At(Now().AddHours(-1)));

				Assert.InRange(summary.ShiftWorkMinutesRemaining, 659, 661);
				Assert.InRange(summary.ShiftDrivingMinutesRemaining, 599, 601);
				var sent = host.SentHs(ELDSmdpMessage.EventRecord).Last();
				// The driving change is the last event record sent: driver id in field 5, 1003 in
				// field 9, 2 in field 13.
				Assert.Equal(new[] { "D1", "1003", "2" }, new[] { sent[5], sent[9], sent[13] });
			}
		}

		[Fact]
		public void TodaysOnDutyTimeKeepsRunningInAYardMove()
		{
			using (var host = new EldServiceHost())
			{
				var today = host.LoginConfirmed("D1", "1234").DriverInfo.LogSummary.Logs[0];
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.YardMoveOn, "");
				// Calculate runs before the clock moves, so the 30 minutes added next can only be
				// counted if the open yard move keeps running.
				today.Calculate();
				try
				{
					// Moves the service clock 30 minutes ahead. On-duty time and yard-move time
					// should both grow by the same amount, so their difference stays within one
					// minute.
					Env.ClockAhead(TimeSpan.FromMinutes(30));

					Assert.InRange(today.OnDutyTimeMinutes - today.YardMovesTimeMinutes, -1, 1);
				}
				finally
				{
					// Resets the clock offset so that later tests run on real time.
					Env.ClockAhead(TimeSpan.Zero);
				}
			}
		}

		[Fact]
		public void ALogEditKeepsTheFormerValuesAndTheDayCanBeCertified()
		{
			using (var host = new EldServiceHost())
			{
				var driver = host.LoginConfirmed("D1", "1234");
				var onDutyAt = Now().AddHours(-2);
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "", false, At(onDutyAt));
				var item = host.Table<DriverLogsTable>().GetDriverLogsByStatusTimeRange("D1", onDutyAt, Now().AddMinutes(1)).Single(l => l.Status == StatusCode.OnDuty);

				// The edit moves the OnDuty start 30 minutes earlier and marks the change as an
				// EDIT with a note.
				item.StatusTime = onDutyAt.AddMinutes(-30);
				item.EditType = DriverLogEditType.EDIT;
				item.Note = "started earlier";
				Assert.True(host.Service.SendDriverLogEdit(item));

				var edited = host.Service.GetDriverLogItemByID(item.ID);
				Assert.Equal(onDutyAt.AddMinutes(-30), edited.StatusTime);
				// The stored row keeps the former time in OriginalStatusTime, and the edit history
				// holds one entry with the former time.
				Assert.Equal(onDutyAt, edited.OriginalStatusTime);
				Assert.Equal(DriverLogEditType.EDIT, edited.EditType);
				Assert.Equal(onDutyAt, host.Table<DriverLogsEditHistoryTable>().GetEditHistory(item.ID).Single().StatusTime);
				// Two and a half hours on duty after the edit leave about 690 minutes. That is 30
				// more than the three hours of the duty-status test, which leave 660.
				Assert.InRange(driver.DriverInfo.LogSummary.ShiftWorkMinutesRemaining, 689, 691);

				var today = driver.DriverInfo.LogSummary.Logs[0];
				Assert.False(today.IsSigned);
				// Certifying today's log marks it signed and sends an event record whose field 9
				// is the Signature code.
				host.Service.DriverSignLog("D1", today.Date, true);

				Assert.True(today.IsSigned);
				Assert.Equal(((int)StatusCode.Signature).ToString(), host.SentHs(ELDSmdpMessage.EventRecord).Last()[9]);
			}
		}

		[Fact]
		public void AnAddedRecordTakesTheNextSequenceNumber()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "");
				var item = host.Table<DriverLogsTable>().GetDriverLogsByStatusTimeRange("D1", Now().AddHours(-1), Now().AddMinutes(1)).Single(l => l.Status == StatusCode.OnDuty);
				// The OnDuty record is the newest, so its ELDSequence is the highest so far.
				var latest = item.ELDSequence;

				item.Status = StatusCode.SleeperBerth;
				item.StatusTime = Now().AddMinutes(-30);
				item.EditType = DriverLogEditType.ADD;
				Assert.True(host.Service.SendDriverLogEdit(item));

				// An ADD takes the next sequence number, and that number is written both to the
				// stored row and to the item that was passed in.
				Assert.Equal(latest + 1, host.Service.GetDriverLogItemByID(item.ID).ELDSequence);
				Assert.Equal(latest + 1, item.ELDSequence);
			}
		}

		[Fact]
		public void UnassignedDrivingIsAssignedToTheDriver()
		{
			using (var host = new EldServiceHost())
			{
				var driver = host.LoginConfirmed("D1", "1234");
				// Two unassigned records, 30 minutes apart: driving from 90 minutes ago, then on
				// duty from 60 minutes ago.
				host.Service.SendUnassignedDutyStatus(StatusCode.UnauthorizedDriving, Now().AddMinutes(-90), "", "45.50000", "-73.60000", 1000, 10);
				host.Service.SendUnassignedDutyStatus(StatusCode.UnauthorizedOnDuty, Now().AddMinutes(-60), "", "45.60000", "-73.70000", 1500, 10.5);
				Assert.Equal(1, host.Service.UnauthorisedLogsCount);
				var unassigned = host.Service.GetUnauthorizedDriverLogs(Now().AddDays(-1), Now().AddMinutes(1));
				Assert.Equal(2, unassigned.Count);

				// Assigning moves both records to D1. The driving record's origin becomes
				// AssumeFromUnidentified, and none are left unassigned.
				host.Service.AssignLogsToDriver(unassigned, "D1");

				Assert.Empty(host.Service.GetUnauthorizedDriverLogs(Now().AddDays(-1), Now().AddMinutes(1)));
				Assert.Equal(0, host.Service.UnauthorisedLogsCount);
				var mine = host.Table<DriverLogsTable>().GetDriverLogsByStatusTimeRange("D1", Now().AddDays(-1), Now().AddMinutes(1));
				Assert.Equal(EventRecordOrigin.AssumeFromUnidentified, mine.Single(l => l.Status == StatusCode.UnauthorizedDriving).EventOrigin);
				// The 30 minutes of assigned driving, from 90 to 60 minutes ago, leave about 630
				// minutes of driving.
				Assert.InRange(driver.DriverInfo.LogSummary.ShiftDrivingMinutesRemaining, 629, 631);
			}
		}

		[Fact]
		public void IgnitionOffEndsAStartedTripOnce()
		{
			var ignition = StateService.This.Find<BoolState>("ignition");
			var moving = StateService.This.Find<BoolState>("eld.moving_state");
			var connected = StateService.This.Find<BoolState>("ems.connectivity");
			// The ignition value is saved here so that the finally block can restore it for later
			// tests.
			var ignitionBefore = ignition.Value;
			using (var host = new EldServiceHost())
			{
				// The motion events checked at the end are looked up under MOTION1, the id this
				// message carries.
				host.Receive("9,MOTION1");
				connected.Value = true;
				try
				{
					// Motion going from true to false starts a trip. The ignition cycles after it
					// must end that trip only once.
					moving.Value = true;
					moving.Value = false;
					// The first ignition off ends the trip; the second has none to end.
					for (int i = 0; i < 2; i++)
					{
						ignition.Value = true;
						ignition.Value = false;
					}
				}
				finally
				{
					connected.Value = false;
					ignition.Value = ignitionBefore;
				}

				// The services of earlier tests watch the same states and database, so each logs a trip.
				var types = host.Table<MotionEventLogTable>().GetByVehicleAndTimeRange("MOTION1", Now().AddHours(-1), Now().AddHours(1)).Select(e => e.EventType).ToList();
				Assert.Contains(EventItemType.MotionStart, types);
				// Equal counts of starts and ends mean that no trip was ended twice, however many
				// services logged one.
				Assert.Equal(types.Count(t => t == EventItemType.MotionStart), types.Count(t => t == EventItemType.MotionEnd));
			}
		}

		[Fact]
		public void ADotTransferRequestIsSentAndItsAnswerRecorded()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");

				var request = host.Service.RequestEldLogTransfer("D1", "roadside, I-95", "ELD01", DOTTransferLogsDeliveryMethod.Email);

				var sent = host.SentHs(ELDSmdpMessage.TransferLogs).Single();
				// Fields 5 to 11 of the sent request hold the driver, the request time as "HHmmss
				// ddMMyy", 1, the comment, the ELD id, and the latitude and longitude. Until an
				// answer arrives the stored request stays Pending.
				Assert.Equal(new[] { "D1", request.RequestTime.ToString("HHmmss ddMMyy"), "1", "roadside, I-95", "ELD01", "45.50000", "-73.60000" },
					Enumerable.Range(5, 7).Select(i => sent[i]));
				Assert.Equal(DOTTransferLogsResponseCode.Pending, host.Table<TransferLogsTable>().GetLastDOTTransferLogsData("D1").Status);

				// The answer quotes the request time from field 6. With code 0 the stored request
				// becomes Success, keeps the description and raises a TransferLogsResponse popup.
				host.Receive("6,D1," + sent[6] + ",0,delivered");

				var stored = host.Table<TransferLogsTable>().GetLastDOTTransferLogsData("D1");
				Assert.Equal(DOTTransferLogsResponseCode.Success, stored.Status);
				Assert.Equal("delivered", stored.Description);
				Assert.Contains(host.Popups.Raised, p => p.Item1 == ELDPopupEvents.TransferLogsResponse);
			}
		}

		[Fact]
		public void ATransferWithoutAnEldIdIsStoredAndItsAnswerRecorded()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");

				// A null ELD id still stores the request as Pending and sends it.
				host.Service.RequestEldLogTransfer("D1", "roadside", null, DOTTransferLogsDeliveryMethod.Email);
				var sent = host.SentHs(ELDSmdpMessage.TransferLogs).Single();
				Assert.Equal(DOTTransferLogsResponseCode.Pending, host.Table<TransferLogsTable>().GetLastDOTTransferLogsData("D1").Status);

				host.Receive("6,D1," + sent[6] + ",0,delivered");

				Assert.Equal(DOTTransferLogsResponseCode.Success, host.Table<TransferLogsTable>().GetLastDOTTransferLogsData("D1").Status);
			}
		}

		[Fact]
		public void AMalfunctionIsRecordedAndClearedAndRecordsCarryItMeanwhile()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");

				// While a malfunction is logged, new duty records carry MalfunctionFlag 1. After
				// it is cleared they carry 0.
				host.Service.LogDiagnosticMalfunction("P", ELDDiagnosticEventCode.MALFUNCTION_LOGGED, true);
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "");
				host.Service.LogDiagnosticMalfunction("P", ELDDiagnosticEventCode.MALFUNCTION_CLEARED, true);
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.Driving, "");

				var events = host.Service.GetAllMalfunctionDiagnosticEvents(Now().AddHours(-1), Now().AddHours(1));
				Assert.Equal(new List<ELDDiagnosticEventCode> { ELDDiagnosticEventCode.MALFUNCTION_LOGGED, ELDDiagnosticEventCode.MALFUNCTION_CLEARED },
					events.OrderBy(e => e.ELDSequence).Select(e => e.EventCode).ToList());
				Assert.All(events, e => Assert.Equal("P", e.MalfunctionDiagnosticCode));
				var logs = host.Table<DriverLogsTable>().GetDriverLogsByStatusTimeRange("D1", Now().AddHours(-1), Now().AddHours(1));
				Assert.Equal(1, logs.Single(l => l.Status == StatusCode.OnDuty).MalfunctionFlag);
				Assert.Equal(0, logs.Single(l => l.Status == StatusCode.Driving).MalfunctionFlag);
				// Each diagnostic event, logged and cleared, sends one message.
				Assert.Equal(2, host.SentHs(ELDSmdpMessage.MalfunctionDiagnostic).Count);
			}
		}

		[Fact]
		public void EachRecordIsAPositioningSampleForTheComplianceCheck()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "");

				// Every duty record raises a PositionCompliance popup whose sample wraps that
				// record's message, with the record's status code.
				var sample = host.Popups.Raised.Last(p => p.Item1 == ELDPopupEvents.PositionCompliance).Item2 as PositioningComplianceObject;
				Assert.True(sample.IsValidPosition);
				Assert.Equal(((int)StatusCode.OnDuty).ToString(), ((ELDDriverDutyMessage)sample.SmdpMessage).StatusCode);
			}
		}

		[Fact]
		public void EachMinuteTheClockIsCheckedAgainstGpsTimeAndTheEngineChecksRun()
		{
			var schedule = ServiceContainer.GetService<IScheduleTaskService>();
			// A real ticking scheduler and a fresh GPS provider replace the shared ones; the
			// finally block puts the originals back.
			var ticking = new ScheduleTaskService(20);
			var ignition = StateService.This.Find<BoolState>("ignition");
			var gpsBefore = ServiceContainer.GetService<NmeaGpsProvider>();
			var gps = new NmeaGpsProvider();
			ServiceContainer.AddService<IScheduleTaskService>(ticking);
			ServiceContainer.AddService(gps);
			// The engine checks are expected to run with the ignition on, so it is turned on
			// before the service starts.
			ignition.Value = true;
			try
			{
				using (var host = new EldServiceHost())
				{
					// Feeds an RMC sentence whose time is 15 minutes ahead of the clock. The
					// TimingCompliance popup then reports a 15-minute gap.
					Env.Nmea(string.Format("GPRMC,{0:HHmmss},A,4530.000,N,07336.000,W,0.0,90.0,{0:ddMMyy},,", Clock.UtcNow.AddMinutes(15)));
					host.Service.Start();

					// Popups are raised from the scheduler's thread, so every read of Raised takes
					// its lock.
					Func<string, bool> raised = name => { lock (host.Popups.Raised) return host.Popups.Raised.Any(p => p.Item1 == name); };
					// Waits up to five seconds for the first scheduled check to run.
					Assert.True(System.Threading.SpinWait.SpinUntil(() => raised(ELDPopupEvents.TimingCompliance), 5000));
					lock (host.Popups.Raised)
						Assert.Equal(15, ((IntState)host.Popups.Raised.Last(p => p.Item1 == ELDPopupEvents.TimingCompliance).Item2).Value);
					Assert.True(raised(ELDPopupEvents.EngineSyncCompliance));
					Assert.True(raised(ELDPopupEvents.PowerComplianceMalfunction));
				}
			}
			finally
			{
				ticking.Stop();
				ignition.Value = false;
				ServiceContainer.AddService(schedule);
				ServiceContainer.AddService(gpsBefore);
			}
		}
	
		[Fact]
		public void ARestBreakCountsDownInItsStatesUntilItIsStopped()
		{
			using (var host = new EldServiceHost())
			{
				var timer = host.LoginConfirmed("D1", "1234").BreakTimer;
				var running = StateService.This.Find<BoolState>("eld.break.timer.state");
				var left = StateService.This.Find<StringState>("eld.break.timer.seconds");
				// Clearing the text means the wait below can only succeed on a value the timer
				// writes.
				left.Value = "";

				timer.Start30minuteTimer();

				Assert.True(running.Value);
				// A value starting with "29:5" shows the countdown has begun below 30:00, anywhere
				// from 29:59 to 29:50.
				Assert.True(System.Threading.SpinWait.SpinUntil(() => left.Value.StartsWith("29:5"), 3000));
				timer.Stop30minuteTimer();
				Assert.False(running.Value);
			}
		}

		[Fact]
		public void AnotherVehiclesUnitTellsTheDriverItsInformationIsComing()
		{
			var avlId = StateService.This.Find<StringState>("avlid.state");
			var before = avlId.Value;
			using (var host = new EldServiceHost())
			{
				avlId.Value = "AVL9";
				// Restoring the id raises the change again; the check reads the first
				// ConnectedAvlIdChanged popup, which carries AVL9.
				avlId.Value = before;

				Assert.Equal("AVL9", host.Popups.Raised.First(p => p.Item1 == ELDPopupEvents.ConnectedAvlIdChanged).Item2);
			}
		}
	
		[Fact]
		public void AnOfficeSuggestionIsAppliedOnlyWhenTheDriverAcceptsIt()
		{
			using (var host = new EldServiceHost())
			{
				host.LoginConfirmed("D1", "1234");
				host.Service.UpdateDutyStatus("D1", "1234", StatusCode.OnDuty, "");
				var table = host.Table<DriverLogsTable>();
				Func<List<ELDDriverLogItem>> logs = () => table.GetDriverLogsByStatusTimeRange("D1", Now().AddHours(-1), Now().AddHours(1));
				var onDuty = logs().Single(l => l.Status == StatusCode.OnDuty);
				Func<StatusCode, EventRecordStatus, bool> answer = (status, decision) =>
				{
					// ID 0 saves a new row: a change request from another user that proposes a
					// different status for the OnDuty record and keeps its original status and
					// time.
					table.Save(new ELDDriverLogsMessage(onDuty) { ID = 0, Status = status, EventOrigin = EventRecordOrigin.ManualByOtherUser,
						EventState = EventRecordStatus.InactiveChangeRequest, EditType = DriverLogEditType.EDIT,
						OriginalStatus = onDuty.Status, OriginalStatusTime = onDuty.StatusTime }, false);
					var suggestion = table.GetSuggestedEditLogs("D1", Now().AddHours(-1), Now().AddHours(1)).Single();
					suggestion.EventState = decision;
					return host.Service.ProcessSuggestedEditItem(suggestion);
				};

				// Rejecting the suggestion (InactiveChanged) leaves the OnDuty record in place.
				Assert.True(answer(StatusCode.SleeperBerth, EventRecordStatus.InactiveChanged));
				Assert.Contains(logs(), l => l.ID == onDuty.ID);
				// Accepting replaces the OnDuty record with the suggested OffDuty one. The
				// rejected SleeperBerth never appears, and no suggestions remain.
				Assert.True(answer(StatusCode.OffDuty, EventRecordStatus.Active));

				Assert.Equal(0, host.Service.GetSuggestedEditCount("D1", Now().AddHours(-1), Now().AddHours(1)));
				Assert.DoesNotContain(logs(), l => l.ID == onDuty.ID || l.Status == StatusCode.SleeperBerth);
				Assert.Contains(logs(), l => l.Status == StatusCode.OffDuty);
			}
		}
	}
}
