/*
 * Checks how StatusCode values collapse to the four duty statuses, and how ELDEnums converts codes
 * and exemption letters.
 */
using Cyritro.Service.ELD;
using Xunit;

namespace Cyritro.Tests.ELD
{
	public class StatusCodeTests
	{
		[Fact]
		public void DutyStatusClassification()
		{
			// Yard move counts as on duty, adverse conditions as driving, and personal use as off
			// duty.
			Assert.Equal(StatusCode.OnDuty, StatusCode.YardMoveOn.GetSimplifiedDutyStatus());
			Assert.Equal(StatusCode.Driving, StatusCode.AdverseConditions.GetSimplifiedDutyStatus());
			Assert.Equal(StatusCode.SleeperBerth, StatusCode.SleeperBerth.GetSimplifiedDutyStatus());
			Assert.Equal(StatusCode.OffDuty, StatusCode.PersonalUseOn.GetSimplifiedDutyStatus());

			Assert.True(StatusCode.PersonalUseOn.IsDutyStatus());
			Assert.False(StatusCode.LogIn.IsDutyStatus());
			// A _30MinBreak counts as non-driving, and yard move counts as drivable while plain on
			// duty does not.
			Assert.True(StatusCode._30MinBreak.IsNonDrivingStatus());
			Assert.False(StatusCode.Driving.IsNonDrivingStatus());
			Assert.True(StatusCode.YardMoveOn.IsDrivableStatus());
			Assert.False(StatusCode.OnDuty.IsDrivableStatus());
		}

		[Fact]
		public void EnumConversions()
		{
			Assert.Equal(ELDDriverExemptionType.Non_CDL, ELDEnums.ToExemptionType("N"));
			// A null letter gives None rather than an error.
			Assert.Equal(ELDDriverExemptionType.None, ELDEnums.ToExemptionType(null));

			Assert.Equal(StatusCode.Driving, ELDEnums.ToFourConsolidatedStatusCode(StatusCode.UnauthorizedDriving));
			Assert.Equal(StatusCode.OnDuty, ELDEnums.ToFourConsolidatedStatusCode(StatusCode.YardMoveOff));
			Assert.Equal(StatusCode.OffDuty, ELDEnums.ToFourConsolidatedStatusCode(StatusCode.ExemptDriving));

			Assert.Equal("Yard Move", ELDEnums.ToFriendlyString(StatusCode.YardMoveOn));
			// A code without a friendly name, such as Note, becomes UNKNOWN.
			Assert.Equal("UNKNOWN", ELDEnums.ToFriendlyString(StatusCode.Note));
		}
	}
}
