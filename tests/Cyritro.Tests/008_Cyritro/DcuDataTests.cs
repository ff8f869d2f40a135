/*
 * Checks how DcuService parses DCU "b" messages and what values RtComputeData gives back from
 * them. Data turns alternating data types and values into a message body and passes it to
 * MNavEnv.Receive. WithDcu sets up the environment from "ems.smdp" with a controller and a
 * DcuService, and releases both even when the test fails. Dispose then calls MNavEnv.Done after
 * every test.
 */
using System;
using System.Linq;
using Cyritro.MNav.EMS;
using Cyritro.MNav.Setup;
using Evteza;
using Evteza.Text.Smdp;
using Xunit;
using static Cyritro.MNav.Setup.UnitSupport;
using DataType = Cyritro.MNav.EMS.RtdType.DataType;

namespace Cyritro.Tests.Ems
{
	[Collection("Evteza")]
	public class DcuDataTests : System.IDisposable
	{
		public void Dispose()
		{
			MNavEnv.Done();
		}

		/// <summary>
		/// A "b" message from the DCU with the given type and value pairs.
		/// </summary>
		static SmdpMessage Data(params object[] pairs)
		{
			// A DataType becomes its integer code, and any other value is written with the
			// invariant culture, so 88.5 stays "88.5" instead of "88,5", which would split into
			// two fields.
			var body = string.Join(",", pairs.Select(p => p is DataType ? ((int)(DataType)p).ToString() : Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture)));
			return MNavEnv.Receive("1,4,9,b," + body);
		}

		static void WithDcu(Action<EmsController, DcuService> test)
		{
			MNavEnv.Init("ems.smdp");
			var ems = MNavEnv.NewController();
			var dcu = new DcuService(MNavEnv.Context, ems);
			try
			{
				test(ems, dcu);
			}
			finally
			{
				MNavEnv.Release(ems, dcu);
			}
		}

		[Fact]
		public void DataMessage_IsParsedIntoValuesWithUnits()
		{
			WithDcu((ems, dcu) =>
			{
				var smdp = Data(DataType.RawRoadSpeed, 88.5, DataType.RawRPM, 1500, DataType.RawVehicleOdo, 123456,
					DataType.RawCoolantTemp, 90, DataType.VehicleVIN, "1FTXX");

				Assert.True(smdp.Success);
				Assert.True(StateService.This.Find<BoolState>("dcu.connectivity").Value);
				// The raw value is stored as given. The readings below are converted: 88.5 km/h ÷
				// 1.609 ≈ 54.99 mph is shown as 54, and 90 °C × 9/5 + 32 gives 194 °F.
				Assert.Equal(88.5f, dcu.DcuDataMessage.DcuDataHashMap[DataType.RawRoadSpeed].Value);
				Assert.Equal("88", RtComputeData.getSM27Value(Sm27DataType.WHEEL_BASED_SPEED, Sm27UnitType.KILOMETER_PER_HOUR));
				Assert.Equal("54", RtComputeData.getSM27Value(Sm27DataType.WHEEL_BASED_SPEED, Sm27UnitType.MILES_PER_HOUR));
				Assert.Equal("1500", RtComputeData.getSM27Value(Sm27DataType.RPM, Sm27UnitType.RPM));
				// The raw odometer is in tenths: 123456 becomes 12345.6 km, and 12345.6 ÷ 1.609 ≈
				// 7671.2 miles.
				Assert.Equal("12345.6", RtComputeData.getSM27Value(Sm27DataType.VEHICLE_ODOMETER, Sm27UnitType.KILOMETER));
				Assert.Equal("7671.2", RtComputeData.getSM27Value(Sm27DataType.VEHICLE_ODOMETER, Sm27UnitType.MILES));
				Assert.Equal("194", RtComputeData.getSM27Value(Sm27DataType.WATER_TEMP, Sm27UnitType.FARENHEIT));
				Assert.Equal("1FTXX", RtComputeData.getSM27Value(Sm27DataType.VEHICLE_VIN, Sm27UnitType.NONE));
				// No GPS speed has been received, so the reading is -999.
				Assert.Equal("-999", RtComputeData.getSM27Value(Sm27DataType.GPS_SPEED, Sm27UnitType.KILOMETER_PER_HOUR));
			});
		}

		[Fact]
		public void TripTime_ComesFromTheStartAndStopTimes()
		{
			WithDcu((ems, dcu) =>
			{
				Data(DataType.TripStartTime, 1000, DataType.TripStopTime, 6400, DataType.TripOverSpdTime, 1350);

				// Trip time is stop minus start: 6400 − 1000 = 5400 s, or 1.50 h. Over-speed is
				// 1350 / 5400 = 25.00 percent of it.
				Assert.Equal("1.50", RtComputeData.getSM27Value(Sm27DataType.TRIP_TIME, Sm27UnitType.HOUR));
				Assert.Equal("25.00", RtComputeData.getSM27Value(Sm27DataType.OVER_SPPED_PERCENTAGE_AGE_OF_THE_TRIP_TIME, Sm27UnitType.SECOND));
			});
		}

		[Fact]
		public void ShortOrUnreadableMessage_IsRefused()
		{
			WithDcu((ems, dcu) =>
			{
				// A type with no value, or a type that is not a number, refuses the whole message.
				// The valid RawRPM pair after it is not stored either.
				Assert.Equal(SmdpMessage.AckReason.InvalidParameter, MNavEnv.Receive("1,4,9,b,16").Reason);
				Assert.Equal(SmdpMessage.AckReason.InvalidParameter, Data("speed", 50, DataType.RawRPM, 900).Reason);
				Assert.Null(dcu.DcuDataMessage.DcuDataHashMap[DataType.RawRoadSpeed]);
				Assert.Null(dcu.DcuDataMessage.DcuDataHashMap[DataType.RawRPM]);
			});
		}

		[Fact]
		public void TripStart_ResetsTheCellStatistics_AndCountsPto()
		{
			WithDcu((ems, dcu) =>
			{
				var speedCell = ems.layoutMessage.ScreenCellArrayList.First(c => c.sm27DataType == Sm27DataType.WHEEL_BASED_SPEED);
				// This sample of 200 comes before the trip start, which clears it. That is why the
				// maximum below is 70, not 200.
				speedCell.tripData.update(200);

				Data(DataType.EventState, 0, DataType.TripStarted, 1, DataType.RawPtoStatus, 1, DataType.RawRoadSpeed, 50);
				Data(DataType.RawPtoStatus, 0, DataType.RawRoadSpeed, 70);
				Data(DataType.RawPtoStatus, 1, DataType.RawRoadSpeed, 60);

				Assert.Equal("70", speedCell.tripData.getMax());
				Assert.Equal("50", speedCell.tripData.getMin());
				// The average is (50 + 70 + 60) / 3 = 60. PTO goes 1, 0, 1, which is counted as 2.
				Assert.Equal("60", speedCell.tripData.Average);
				Assert.Equal("2", RtComputeData.getSM27Value(Sm27DataType.PTO_COUNT, Sm27UnitType.NONE));

				Data(DataType.TripStarted, 0);
				// Ending and starting a trip clears the statistics and the PTO count. Afterwards
				// the maximum is 60, the last speed received.
				Data(DataType.TripStarted, 1);
				Assert.Equal("60", speedCell.tripData.getMax());
				Assert.Equal("0", RtComputeData.getSM27Value(Sm27DataType.PTO_COUNT, Sm27UnitType.NONE));
			});
		}

		[Fact]
		public void IdleTimeCell_KeepsFractionsInItsTripStatistics()
		{
			WithDcu((ems, dcu) =>
			{
				// A layout in unit system 2 whose first cell is IDLE_TIME (code 26).
				Assert.True(MNavEnv.Receive("1,0,1,SM,27,2,4,26,10,2,25").Success);
				var idleCell = ems.layoutMessage.ScreenCellArrayList.First(c => c.sm27DataType == Sm27DataType.IDLE_TIME);

				Data(DataType.TripStarted, 1, DataType.TripIdleTime, 5400);
				Data(DataType.TripIdleTime, 9000);

				// Idle seconds become hours with their fractions kept: 5400 gives 1.5 and 9000
				// gives 2.5.
				Assert.Equal("1.5", idleCell.tripData.getMin());
				Assert.Equal("2.5", idleCell.tripData.getMax());
			});
		}

		[Fact]
		public void EventState_ReportsTheFirstExceededThreshold()
		{
			WithDcu((ems, dcu) =>
			{
				var exceeded = StateService.This.Find<IntState>("ems.threshold_exceed");

				// Speed wins over RPM and RPM over temperature. PTO alone reports NULL_BIT.
				Data(DataType.EventState, RtdType.RPM_BIT | RtdType.SPEED_BIT | RtdType.PTO_BIT);
				Assert.Equal(RtdType.SPEED_BIT, exceeded.Value);
				Data(DataType.EventState, RtdType.TEMPERATURE_BIT | RtdType.RPM_BIT);
				Assert.Equal(RtdType.RPM_BIT, exceeded.Value);
				Data(DataType.EventState, RtdType.TEMPERATURE_BIT);
				Assert.Equal(RtdType.TEMPERATURE_BIT, exceeded.Value);
				Data(DataType.EventState, RtdType.PTO_BIT);
				Assert.Equal(RtdType.NULL_BIT, exceeded.Value);
			});
		}
	}
}
