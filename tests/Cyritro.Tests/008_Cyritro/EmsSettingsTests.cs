/*
 * Checks how the EMS controller handles SM settings messages of the form "1,0,<seq>,SM,<id>,...".
 * Each message is applied and acknowledged, and saveSettings stores the values so that a new
 * controller reads them back. Other tests cover the data request sent to the DCU once EMS is
 * activated, layout units taken from a unit system, and messages that are refused while the
 * previous values stay.
 */
using System.Linq;
using Evteza;
using Evteza.Text.Smdp;
using Xunit;
using static Cyritro.MNav.Setup.UnitSupport;

namespace Cyritro.Tests.Ems
{
	[Collection("Evteza")]
	public class EmsSettingsTests : System.IDisposable
	{
		public void Dispose()
		{
			MNavEnv.Done();
		}

		static void Ack(SmdpMessage smdp)
		{
			Assert.Equal(SmdpMessage.AckReason.Ack, smdp.Reason);
		}

		[Fact]
		public void SettingsMessages_AreAppliedAndStored()
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			try
			{
				Ack(MNavEnv.Receive("1,0,1,SM,25,1,1"));
				Ack(MNavEnv.Receive("1,0,2,SM,26,45,1"));
				// Unit system 0 with four cells, each given as a data type code followed by a unit
				// code.
				Ack(MNavEnv.Receive("1,0,3,SM,27,0,4,5,8,10,9,2,6,25,20"));
				Ack(MNavEnv.Receive("1,0,4,SM,28,0"));
				Ack(MNavEnv.Receive("1,0,5,SM,29,5"));
				Ack(MNavEnv.Receive("1,0,6,SM,30,0"));
				Ack(MNavEnv.Receive("1,0,7,SM,42,1"));
				Ack(MNavEnv.Receive("1,0,8,SM,43,1"));
				ems.saveSettings();
			}
			finally
			{
				MNavEnv.Release(ems);
			}

			// A new controller is built after the first is released, so it can only know these
			// values from what saveSettings stored.
			var stored = MNavEnv.NewController();
			try
			{
				Assert.True(stored.emsActivation.IsEMSActivated);
				Assert.Equal("25,1,1", stored.emsActivation.convertToSmdpString());
				Assert.Equal(45, stored.dashscreenScreen.ScreenTimeout);
				Assert.True(stored.dashscreenScreen.DisplayDashboardScreenOnVehicleStartup);
				Assert.Equal(
					new[] { "WHEEL_BASED_SPEED MILES_PER_HOUR", "RPM RPM", "VEHICLE_ODOMETER MILES", "WATER_TEMP FARENHEIT" },
					stored.layoutMessage.ScreenCellArrayList.Select(c => c.sm27DataType + " " + c.sm27UnitType));
				Assert.False(stored.reportActive.IsTripReportActivated);
				Assert.Equal(5, stored.dataUpdate.DataUpdatePeriodInSeconds);
				Assert.False(stored.diagnosticActive.IsDiagnosticScreenActivated);
				Assert.True(stored.layoutUISetupActive.IsEMSScreenConfigurationEnabled);
				Assert.True(stored.dcuToolSetupActive.IsDCUConfigurationToolEnabled);
			}
			finally
			{
				MNavEnv.Release(stored);
			}
		}

		[Fact]
		public void Activation_RequestsTheLayoutsDataFromTheDcu_AtTheUpdatePeriod()
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			try
			{
				// Setting the period while EMS is not activated sends nothing.
				MNavEnv.Receive("1,0,1,SM,29,7");
				Assert.Empty(MNavEnv.Sent);

				MNavEnv.Receive("1,0,2,SM,25,1");
				// Default layout: road speed, RPM, over-speed count, over-rev count.
				Assert.Equal(new[] { "S,b,7,1,16,17,58,60" }, MNavEnv.SentBodies());

				MNavEnv.Receive("1,0,3,SM,29,3");
				// A new period sends the request again at once, now with 3.
				Assert.Equal("S,b,3,1,16,17,58,60", MNavEnv.SentBodies().Last());

				MNavEnv.Sent.Clear();
				// After deactivation, period changes send nothing.
				MNavEnv.Receive("1,0,4,SM,25,0");
				MNavEnv.Receive("1,0,5,SM,29,4");
				Assert.Empty(MNavEnv.Sent);
			}
			finally
			{
				MNavEnv.Release(ems);
			}
		}

		[Fact]
		public void Layout_TakesItsUnitsFromTheUnitSystemItCarries()
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			try
			{
				// Unit system 2 carries no unit codes, so each cell takes its unit from the
				// system: miles per hour, miles, Fahrenheit.
				Ack(MNavEnv.Receive("1,0,1,SM,27,2,4,5,10,2,25"));

				Assert.Equal(2, ems.layoutMessage.UnitSystem);
				Assert.Equal(
					new[] { "MILES_PER_HOUR", "RPM", "MILES", "FARENHEIT" },
					ems.layoutMessage.ScreenCellArrayList.Select(c => c.sm27UnitType.ToString()));
			}
			finally
			{
				MNavEnv.Release(ems);
			}
		}

		[Fact]
		public void LayoutCodes_TurnBackIntoTheirDataAndUnitTypes()
		{
			Assert.Equal(Sm27DataType.IDLE_TIME, getDataTypeByValue(26));
			Assert.Equal(Sm27UnitType.HOUR, getUnitTypeByValue(3));
		}

		[Fact]
		public void RejectedLayout_KeepsThePreviousOne()
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			try
			{
				var before = ems.layoutMessage.ScreenCellArrayList;
				foreach (var body in new[]
				{
					"SM,27,0,4,5,19,10,9,2,6,25,20", // speed in Celsius
					"SM,27,1,3,5,10,2",              // three cells
					"SM,27,1,4,5,10,2",              // fewer types than cells
					"SM,27,0",                       // unit system 0 needs cells
					"SM,27,4",                       // no such unit system
				})
				{
					Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,0,1," + body).Reason);
					// Assert.Same proves the refused message left the very same list in place, not
					// a copy of it.
					Assert.Same(before, ems.layoutMessage.ScreenCellArrayList);
				}
				// The unit system keeps its default of 0.
				Assert.Equal(0, ems.layoutMessage.UnitSystem);
			}
			finally
			{
				MNavEnv.Release(ems);
			}
		}

		[Fact]
		public void SettingWithWrongFieldsOrText_IsRefusedAndKept()
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			try
			{
				// An extra field or non-numeric text refuses the message.
				Assert.False(MNavEnv.Receive("1,0,1,SM,25,1,1,1").Success);
				Assert.False(MNavEnv.Receive("1,0,2,SM,26,soon").Success);
				Assert.False(MNavEnv.Receive("1,0,3,SM,29,5,1,1").Success);
				Assert.False(MNavEnv.Receive("1,0,4,SM,43,x").Success);

				Assert.False(ems.emsActivation.IsEMSActivated);
				// Each setting keeps its default: screen timeout 30, update period 10 seconds.
				Assert.Equal(30, ems.dashscreenScreen.ScreenTimeout);
				Assert.Equal(10, ems.dataUpdate.DataUpdatePeriodInSeconds);
				Assert.False(ems.dcuToolSetupActive.IsDCUConfigurationToolEnabled);
			}
			finally
			{
				MNavEnv.Release(ems);
			}
		}
	}
}
