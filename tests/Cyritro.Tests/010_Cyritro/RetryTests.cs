/*
 * Tests retry timing. RetryService keeps a schedule per destination ("0" server, "3" Qube), and
 * RetryBase is built from a comma list. The constructor turns satellite connectivity off so the
 * server's ground schedule applies.
 */
using System.Linq;
using Cyritro.Service.Retry;
using Evteza;
using Xunit;

namespace Cyritro.Tests.Services
{
	[Collection("Evteza")]
	public class RetryTests
	{
		public RetryTests()
		{
			Env.Init();
			StateService.This.Find<BoolState>("satellite.connectivity").Value = false;
		}

		[Fact]
		public void ServerRetry_WaitsLongerAfterEachRoundOfTries()
		{
			var retry = new RetryService();

			// Five tries are allowed at 8 seconds. The sixth needs 30, and 29 is refused.
			Assert.Equal(new[] { true, true, true, true, true, false }, Enumerable.Range(0, 6).Select(i => retry.Test("0", 8)));
			Assert.True(retry.Test("0", 30));
			Assert.False(retry.Test("0", 29));

			// Reset puts destination 0 back at its first interval.
			retry.Reset("0");
			Assert.True(retry.Test("0", 8));
		}

		[Fact]
		public void LastInterval_HoldsForEverAfter()
		{
			var retry = new RetryBase("1,0,2,0,3,0,9");

			foreach (var delay in new[] { 1, 2, 3, 9 })
				Assert.True(retry.Test(delay));
			// After the list runs out, 9 keeps being needed: 8 is refused and 9 accepted each
			// time.
			Assert.Equal(new[] { false, true, false, true }, new[] { 8, 9, 8, 9 }.Select(d => retry.Test(d)));
		}

		[Fact]
		public void QubeRetry_KeepsTenSecondsAndSatelliteUsesItsOwnSchedule()
		{
			var retry = new RetryService();

			Assert.True(Enumerable.Range(0, 20).All(i => retry.Test("3", 10)));
			Assert.False(retry.Test("3", 9));

			// With the satellite on, the server needs 60 seconds.
			StateService.This.Find<BoolState>("satellite.connectivity").Value = true;
			Assert.False(retry.Test("0", 59));
			Assert.True(retry.Test("0", 60));
		}
	}
}
