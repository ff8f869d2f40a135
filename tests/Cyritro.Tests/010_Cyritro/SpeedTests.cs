/*
 * Tests speed alerts and geofences: the VIM over-speed warning, the posted-speed monitor, geofence
 * entry, exit and over-speed events, and the over-speed monitor of the Qube device. The
 * VimService, Navigation and QubeDevice are static and built once by the first test, and
 * Navigation is registered as INavigation. Env.Fix and Env.Nmea feed RMC sentences to the GPS, and
 * GF sentences give geofence positions. Events reads fields 4, 15 and 16 of every E sentence sent.
 * Tests that add settings or fences turn them off or delete them where later tests could see them.
 */
using System.Linq;
using Cyritro.Locations;
using Cyritro.Qube;
using Cyritro.Service.NavAPI;
using Cyritro.Service.PostSpeed;
using Cyritro.VIM;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Xunit;

namespace Cyritro.Tests.Services
{
	[Collection("Evteza")]
	public class SpeedTests
	{
		static VimService vim;
		static Navigation navigation;
		static QubeDevice qube;

		public SpeedTests()
		{
			Env.Init();
			// Reading Env.Gps makes sure the GPS provider is registered before any position comes
			// in.
			var gps = Env.Gps;
			if (vim == null)
			{
				vim = new VimService(Env.Popups);
				vim.LoadCompletion();
				navigation = new Navigation();
				ServiceContainer.AddService<INavigation>(navigation);
				qube = new QubeDevice { TrackMode = true };
			}
		}

		[Fact]
		public void Vim_WarnsAtTheLimitAndIgnitionOffClearsIt()
		{
			Assert.True(Env.Receive("3,0,71,SM,48,1,80,20").Success);
			Assert.True(vim.Enabled);
			Env.UnitStatus();

			// 50 knots is about 93 km/h, over the 80 set above. The next unit status finds the
			// speed over the limit.
			Env.Fix(50);
			Env.UnitStatus();
			Assert.True(vim.OverSpeed);
			Assert.True(Env.Popped<bool>(VimService.VimOverSpeed));

			// Slowing down clears the warning only after the delay.
			Env.Fix(20);
			Env.UnitStatus();
			Assert.True(vim.OverSpeed);

			Env.UnitStatus(false);
			// Ignition off clears the warning and raises the popup again with false.
			StateService.This.Find<BoolState>("ignition").Value = false;
			Assert.False(vim.OverSpeed);
			Assert.False(Env.Popped<bool>(VimService.VimOverSpeed));
		}

		[Fact]
		public void Vim_WithoutAFixNeverWarns()
		{
			Env.Receive("3,0,72,SM,48,1,1,20");
			Env.UnitStatus();
			// The RMC status is V, so its 90 knots is not used, even though the limit is 1.
			Env.Nmea("GPRMC,101500,V,4530.000,N,07336.000,W,90.0,90.0,020324,,");

			Env.UnitStatus();

			Assert.False(vim.OverSpeed);
		}

		[Fact]
		public void PostedSpeed_WarnsWhenTheAverageExceedsLimitPlusTolerance()
		{
			StateService.This.Find<BoolState>("post.speed.notification").Value = true;
			var monitor = PostSpeedMonitor.This;
			// The road limit comes from the registered Navigation.
			navigation.RoadSpeedLimit = 50;
			Env.Receive("3,0,73,SM,65,1,1,50");
			Assert.True(monitor.Enabled);

			// 29 knots is 54 km/h: within 5 of the limit.
			for (int i = 0; i < 3; i++) Env.Fix(29);
			Assert.DoesNotContain(Env.Popups.Raised, p => p.Item1 == PostSpeedMonitor.PostSpeedWarning);

			// 30 knots is about 55.6 km/h, past 50 plus 5. Three positions are given so the
			// average moves up.
			for (int i = 0; i < 3; i++) Env.Fix(30);
			var over = Env.Popped<PostSpeedOverPlace>(PostSpeedMonitor.PostSpeedWarning);
			Assert.True(over.IsOverSpeed);

			// A percentage tolerance: 10% of 50.
			Env.Receive("3,0,74,SM,65,1,0,100");
			// 20 knots is about 37 km/h, under the limit, so the last warning popup is false.
			for (int i = 0; i < 3; i++) Env.Fix(20);
			Assert.False(Env.Popped<PostSpeedOverPlace>(PostSpeedMonitor.PostSpeedWarning).IsOverSpeed);
		}

		static string[] Events()
		{
			return Env.SentOf("E").Select(e => SmdpMessage.Parse(e.Text)).Select(e => string.Join(",", e[4], e[15], e[16])).ToArray();
		}

		[Fact]
		public void Geofence_EntryOverSpeedAndExitAreReported()
		{
			Assert.True(Env.Receive("3,0,80,p,A,7,1,Depot,4,45.50000,-73.60000,45.51000,-73.59000,0,0,0,0,60,50").Success);
			Env.Receive("3,0,81,S,85,1,1");
			Env.Receive("3,0,82,S,59,0,120,110,1,2,2");
			StateService.This.Find<BoolState>("ignition").Value = true;

			// The first position is outside the Depot fence and the second inside, which makes the
			// entry.
			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.40000,-73.70000"));
			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.50500,-73.59500"));
			Assert.Equal("Depot", Env.Popped<Geofence>(Geofence.GeoPopup).Name);

			// 25 m/s is 90 km/h, the speed the W event reports. Two samples are given at each
			// speed.
			qube.OverSpeedMonitor.TestOverSpeed(25f, false);
			qube.OverSpeedMonitor.TestOverSpeed(25f, false);
			Assert.Equal(7, Env.Popped<GeofenceOverSpeed>(Geofence.GeoOverSpeedAlert).GeoId);
			qube.OverSpeedMonitor.TestOverSpeed(10f, false);
			qube.OverSpeedMonitor.TestOverSpeed(10f, false);

			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.40000,-73.70000"));

			// Expected in order: entry G, over speed W at 90, its end w, and exit g, each for
			// fence 7.
			Assert.Equal(new[] { "G,7,", "W,7,90", "w,7,1", "g,7," }, Events());
		}

		[Fact]
		public void Geofence_TriangleEntryIsReported()
		{
			// The closing edge runs down and left, from the right of the point.
			Assert.True(Env.Receive("3,0,90,p,A,11,0,Corner,3,45.60000,-73.60000,45.61000,-73.60000,45.61000,-73.59000").Success);
			StateService.This.Find<BoolState>("ignition").Value = true;

			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.59000,-73.61000"));
			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.60500,-73.59800"));
			// Events are read before leaving and deleting fence 11, so the deletion keeps the
			// fence out of later tests.
			var events = Events();
			NmeaDispatcher.This.Parse("GF", new NmeaDataMessage("$T,GF,1,45.59000,-73.61000"));
			Env.Receive("3,0,91,p,D,11");

			Assert.Contains("G,11,", events);
		}

		[Fact]
		public void OverSpeed_TheFirstLiveSampleCounts()
		{
			StateService.This.Find<BoolState>("ignition").Value = true;
			Env.Receive("3,0,92,S,59,1,100,90,1,1,1");

			// 30 m/s is 108 km/h.
			qube.OverSpeedMonitor.TestOverSpeed(30f);
			var events = Events();
			// Turning setting 59 off keeps this threshold out of later tests.
			Env.Receive("3,0,93,S,59,0");

			Assert.Contains("J,101,108", events);
		}

		[Fact]
		public void Geofence_WithTooManyPointsOrADuplicateIdIsRefused()
		{
			Env.Receive("3,0,83,p,A,9,0,Yard,3,45.1,-73.1,45.2,-73.2,45.3,-73.1");

			// A second add with id 9 is refused.
			Assert.False(Env.Receive("3,0,84,p,A,9,0,Yard,3,45.1,-73.1,45.2,-73.2,45.3,-73.1").Success);
			// A count of 51 points is refused.
			Assert.False(Env.Receive("3,0,85,p,A,10,0,Big,51").Success);
		}
	}
}
