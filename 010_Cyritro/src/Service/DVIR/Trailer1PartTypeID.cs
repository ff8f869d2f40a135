/*
 * Inspection part IDs for the first trailer, numbered 39 to 53. The second-trailer enum repeats
 * the same parts 15 higher.
 */
namespace Cyritro.Service.DVIR
{
	public enum Trailer1PartTypeID
	{
		BrakeConnections = 39,
		Brakes = 40,
		CouplingDevices = 41,
		CouplingKingPin = 42,
		Doors =43,
		Hitch = 44,
		LandingGear = 45,
		LightsAll = 46,
		Reflectors = 47,
		Roof = 48,
		SuspensionSystem = 49,
		Tarpaulin = 50,
		Tires = 51,
		WheelsAndRims = 52,
		Other = 53		
	}
}
