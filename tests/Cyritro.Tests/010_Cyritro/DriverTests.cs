/*
 * Tests the driver service shared through Env.Driver: login and logoff requests, the server's
 * login reply, forced logoff, status changes, status-list checks and the work and rest clock.
 * Every test uses the same started service, so the constructor clears what was sent and sets the
 * unit id A42 that login requests carry, and Dispose logs out and puts the program clock back on
 * the device clock. Outgoing X sentences are read from Env.Sent and incoming ones go through
 * Env.Receive. Each Env.ClockAhead call is measured from the device clock, not from the previous
 * call.
 */
using System;
using System.Linq;
using Cyritro.Service.Driver;
using Evteza;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.Services
{
	[Collection("Evteza")]
	public class DriverTests : IDisposable
	{
		readonly DriverService driver = Env.Driver;

		public DriverTests()
		{
			Env.Init();
			StateService.This.Find<StringState>("avlid.state").Value = "A42";
		}

		public void Dispose()
		{
			if (driver.LoginState)
				driver.ChangeIdState(false, driver.DriverPin);
			Env.ClockAhead(TimeSpan.Zero);
		}

		/// <summary>
		/// Parses the text of the last X sentence sent, so its fields from index 4 on can be
		/// compared.
		/// </summary>
		static SmdpMessage LastX()
		{
			return SmdpMessage.Parse(Env.SentOf("X").Last().Text);
		}

		[Fact]
		public void Login_IsRequestedAndTheReplyNamesTheDriver()
		{
			Assert.Equal(3, driver.ServiceLevel);

			driver.ChangeIdState(true, "1234");

			Assert.True(driver.LoginState);
			var request = LastX();
			Assert.Equal("3", request.Destination);
			// The last field joins the PIN and the unit id set in the constructor: "1234/A42".
			Assert.Equal(new[] { "I", "0", "R", "1234/A42" }, request.Fields.Skip(4));

			Assert.True(Env.Receive("3,0,30,U,1,1234,John Smith").Success);
			Assert.Equal("John Smith", driver.DriverName);

			// A reply for another PIN (9999) or with code 7 instead of 1 is refused with BadParam,
			// and the driver's name stays as it was.
			Assert.Equal(SmdpMessage.AckReason.BadParam, Env.Receive("3,0,31,U,1,9999,Other").Reason);
			Assert.Equal(SmdpMessage.AckReason.BadParam, Env.Receive("3,0,32,U,7,1234,x").Reason);
			Assert.Equal("John Smith", driver.DriverName);

			driver.ChangeIdState(false, "1234");
			Assert.False(driver.LoginState);
			Assert.Equal(new[] { "I", "1", "R", "1234/A42" }, LastX().Fields.Skip(4));
		}

		[Fact]
		public void ForcedLogoff_SendsTheLogoffStatusThenLogsOff()
		{
			driver.ChangeIdState(true, "1234");
			// Clears Sent after the login, so only what the forced logoff sends is left to
			// compare.
			Env.Init();

			Env.Receive("3,0,33,U,4,1234,");

			Assert.False(driver.LoginState);
			var sent = Env.SentOf("X").Select(x => string.Join(",", SmdpMessage.Parse(x.Text).Fields.Skip(4))).ToList();
			// First the status goes to 3 (Off duty), then the logoff record with the PIN and unit
			// id.
			Assert.Equal(new[] { "I,2,r,3", "I,2,R,1234/A42" }, sent);
		}

		[Fact]
		public void StatusChange_IsSentWithItsReason()
		{
			driver.ChangeIdState(true, "1234");
			var breakStatus = driver.StatusList.Single(s => s.descriptor == "Break");

			driver.ChangeStatus(breakStatus, false);

			Assert.Equal(new[] { "I", "1", "r", "2" }, LastX().Fields.Skip(4));
			Assert.Equal(2, driver.CurrentStatus.id);
			Assert.Equal("Break", StateService.This.Find<StringState>("driverStatus").Value);
		}

		[Fact]
		public void StatusList_WithAWrongFieldCountIsRejected()
		{
			// The header says two statuses, but only one named triplet follows. The list keeps the
			// three statuses Env.Driver set up.
			var smdp = Env.Receive("3,0,34,SM,9,2,Driving,1,1,2,1,3");

			Assert.False(smdp.Success);
			Assert.Equal(3, driver.StatusList.Count);
		}

		[Fact]
		public void WorkAndRestTime_AccumulateAndAFullRestResetsWork()
		{
			var work = driver.worktimeService.workTime;
			var rest = driver.worktimeService.restTime;
			var driving = driver.StatusList.Single(s => s.active);
			var pause = driver.StatusList.Single(s => s.descriptor == "Break");
			driver.ChangeIdState(true, "1234");
			driver.ChangeStatus(pause, true);
			// The break runs 60 minutes, from offset 0 to 60.
			Env.ClockAhead(TimeSpan.FromMinutes(60));

			// A rest of the full 45 minutes starts the work time again.
			driver.ChangeStatus(driving, true);
			Assert.InRange(work.TotalDuration.TotalMinutes, 0, 0.1);

			// Driving from 60 to 90 gives 30 minutes of work.
			Env.ClockAhead(TimeSpan.FromMinutes(90));
			Assert.InRange(work.TotalDuration.TotalMinutes, 29.9, 30.1);
			Assert.InRange(driver.worktimeService.RemainWorkTime(), 240 * 60 - 10, 240 * 60);

			driver.ChangeStatus(pause, true);
			// A break from 90 to 110 adds 20 minutes of rest and leaves work at 30.
			Env.ClockAhead(TimeSpan.FromMinutes(110));
			Assert.InRange(work.TotalDuration.TotalMinutes, 29.9, 30.1);
			Assert.InRange(rest.TotalDuration.TotalMinutes, 19.9, 20.1);

			driver.ChangeStatus(driving, true);
			// Driving from 110 to 120 brings work to 40, and the last rest span stays 20.
			Env.ClockAhead(TimeSpan.FromMinutes(120));
			Assert.InRange(rest.Span.TotalMinutes, 19.9, 20.1);
			Assert.InRange(work.TotalDuration.TotalMinutes, 39.9, 40.1);

			driver.ChangeStatus(pause, true);
			// A 30-minute break from 120 to 150 follows the 20-minute one. The two together pass
			// 45, so driving again starts work from zero.
			Env.ClockAhead(TimeSpan.FromMinutes(150));
			driver.ChangeStatus(driving, true);
			Assert.InRange(work.TotalDuration.TotalMinutes, 0, 0.1);
		}

		[Fact]
		public void TooShortBreak_RaisesTheAlert()
		{
			var driving = driver.StatusList.Single(s => s.active);
			var pause = driver.StatusList.Single(s => s.descriptor == "Break");
			driver.ChangeIdState(true, "1234");
			// The alert is only looked for once this is cleared. Popups are cleared after the
			// break starts, so only what ending the break raises is counted.
			driver.worktimeService.HidingRestAlertWindow = false;
			driver.ChangeStatus(driving, true);
			driver.ChangeStatus(pause, true);
			lock (Env.Popups.Raised) Env.Popups.Raised.Clear();

			Env.ClockAhead(TimeSpan.FromMinutes(5));
			driver.ChangeStatus(driving, true);

			var alert = Env.Popups.Raised.Single(p => p.Item1 == "Rest.Break.Alert");
			Assert.Equal((int)RestBreakEvent.TooShortAlert, ((IntState)alert.Item2).Value);
		}
	}
}
