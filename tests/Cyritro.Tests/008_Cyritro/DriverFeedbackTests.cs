/*
 * Drives the awareness service with SMDP messages from the server and with the ignition state:
 * activation through SM 47, harsh-driving events through SE 7, and trip resets when ignition comes
 * on. Every test shares one service through a static field, so counters are read before acting and
 * compared as deltas. MNavEnv collects the sent bodies and raised popups, and Dispose calls
 * MNavEnv.Done after each test.
 */
using System.Linq;
using Cyritro.DriverFeedback;
using Evteza;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.Ems
{
	[Collection("Evteza")]
	public class DriverFeedbackTests : System.IDisposable
	{
		public void Dispose()
		{
			MNavEnv.Done();
		}

		/// <summary>
		/// The program runs one awareness service, started once, as the feedback view creates it.
		/// </summary>
		static readonly NotifyCount notified = new NotifyCount();
		static AwarenessService service;

		static AwarenessService Service()
		{
			if (service == null)
			{
				// The first call loads dfb.xml before the service is created; later calls only
				// call Init without a file.
				MNavEnv.Init("dfb.xml");
				service = new AwarenessService(notified);
				service.Start();
			}
			MNavEnv.Init();
			return service;
		}

		static BoolState Ignition
		{
			get { return StateService.This.Find<BoolState>("ignition"); }
		}

		[Fact]
		public void Activation_SubscribesToEvents_AndIsStored()
		{
			var dfb = Service();

			Assert.True(MNavEnv.Receive("1,0,1,SM,47,1").Success);

			Assert.True(dfb.ActivateMessage.Activated);
			Assert.Equal(new[] { "ES,7,3" }, MNavEnv.SentBodies());
			var popup = MNavEnv.Popups.Raised.Single();
			Assert.Equal(DfbsConst.ActivityState, popup.Item1);
			Assert.True(((BoolState)popup.Item2).Value);

			// A second service started on the stored state comes up activated and sends its
			// subscription again.
			var reloaded = new AwarenessService(new NotifyCount());
			reloaded.Start();
			Assert.True(reloaded.ActivateMessage.Activated);
			Assert.Equal("ES,7,3", MNavEnv.SentBodies().Last());

			MNavEnv.Sent.Clear();
			MNavEnv.Receive("1,0,2,SM,47,0");
			Assert.False(dfb.ActivateMessage.Activated);
			Assert.Contains("ES,7,0", MNavEnv.SentBodies());
		}

		[Fact]
		public void FeedbackEvent_IsCountedAndAlerted()
		{
			var dfb = Service();
			Ignition.Value = true;
			var brakeUpper = dfb[(int)DfbEventSubtype.HarshBrakekUpper];
			// Counts are read first because the shared service keeps them from earlier tests.
			int trip = brakeUpper.TripCount, day = brakeUpper.DayCount, alerts = notified.Count;

			Assert.True(MNavEnv.Receive("1,0,3,SE,7,1,1").Success);

			Assert.Equal(DfbEventType.HarshBrake, dfb.DfbEvent.Type);
			Assert.True(dfb.DfbEvent.Upper);
			Assert.Equal(trip + 1, brakeUpper.TripCount);
			Assert.Equal(day + 1, brakeUpper.DayCount);
			Assert.Equal(PopupKind.Alert, dfb.PopupKind);
			Assert.Equal(alerts + 1, notified.Count);
		}

		[Fact]
		public void FeedbackEvent_WithIgnitionOffOrBadFields_IsNotCounted()
		{
			var dfb = Service();
			Ignition.Value = true;
			var left = dfb[(int)DfbEventSubtype.HarshLeftLower];
			int trip = left.TripCount;

			// An event the service refuses and one missing a field are both rejected, and with
			// ignition off a well-formed event is not counted either.
			Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,0,4,SE,7,4,0").Reason);
			Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,0,5,SE,7,2").Reason);
			Ignition.Value = false;
			MNavEnv.Receive("1,0,6,SE,7,2,0");

			Assert.Equal(trip, left.TripCount);
		}

		[Fact]
		public void IgnitionOn_StartsANewTrip_KeepingTheDayCounts()
		{
			var dfb = Service();
			Ignition.Value = true;
			MNavEnv.Receive("1,0,7,SE,7,0,0");
			var item = dfb[(int)DfbEventSubtype.HarshAccelerationLower];
			int day = item.DayCount;
			Assert.NotEqual(0, item.TripCount);

			// Turning ignition off and on again starts a new trip: trip counts return to 0 while
			// day counts stay.
			Ignition.Value = false;
			Ignition.Value = true;

			Assert.Equal(0, item.TripCount);
			Assert.Equal(day, item.DayCount);
			Assert.Equal(PopupKind.Reset, dfb.PopupKind);
		}

		[Fact]
		public void ActivationWithWrongFields_IsRefused()
		{
			var dfb = Service();
			var activated = dfb.ActivateMessage.Activated;

			// An extra field and a non-numeric value are both refused and leave activation
			// unchanged.
			Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,0,8,SM,47,1,1").Reason);
			Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,0,9,SM,47,on").Reason);
			Assert.Equal(activated, dfb.ActivateMessage.Activated);
		}
	}
}
