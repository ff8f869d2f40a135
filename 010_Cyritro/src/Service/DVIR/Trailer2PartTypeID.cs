/*
 * Second-trailer part IDs 54 to 68. Each is exactly 15 above the same part in the first-trailer
 * enum, so the two ranges never overlap.
 */
namespace Cyritro.Service.DVIR
{
	public enum Trailer2PartTypeID
	{
		BrakeConnections = 54,
		Brakes = 55,
		CouplingDevices = 56,
		CouplingKingPin = 57,
		Doors = 58,
		Hitch = 59,
		LandingGear = 60,
		LightsAll = 61,
		Reflectors = 62,
		Roof = 63,
		SuspensionSystem = 64,
		Tarpaulin = 65,
		Tires = 66,
		WheelsAndRims = 67,
		Other = 68		
	}
}
