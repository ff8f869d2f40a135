namespace Cyritro.Service.DVIR
{
	/// <summary>
	/// One flag per Trailer1PartTypeID member, named as the member; true marks the part defective.
	/// </summary>
	public class Trailer1Defects
	{
		public bool BrakeConnections { get; set; }
		public bool Brakes { get; set; }
		public bool CouplingDevices { get; set; }
		public bool CouplingKingPin { get; set; }
		public bool Doors { get; set; }
		public bool Hitch { get; set; }
		public bool LandingGear { get; set; }
		public bool LightsAll { get; set; }
		public bool Reflectors { get; set; }
		public bool Roof { get; set; }
		public bool SuspensionSystem { get; set; }
		public bool Tarpaulin { get; set; }
		public bool Tires { get; set; }
		public bool WheelsAndRims { get; set; }
		public bool Other { get; set; }
	}
}
