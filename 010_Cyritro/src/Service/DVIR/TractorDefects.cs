/*
 * Holds one bool flag per tractor part, where true marks the part as defective. DvirDefects sets
 * and reads these flags by reflection, using property names equal to TractorPartTypeID member
 * names. Renaming a property, or adding one that is not a public bool with a matching enum member,
 * breaks both parsing and DefectValues.
 */
namespace Cyritro.Service.DVIR
{
	/// <summary>
	/// One flag per TractorPartTypeID member, named as the member; true marks the part defective.
	/// </summary>
	public class TractorDefects
	{
		/// <summary>
		/// Each name here must exactly match a TractorPartTypeID member name, because Enum.Parse
		/// turns it back into the id.
		/// </summary>
		public bool Other { get; set; }
		public bool AirCompressor { get; set; }
		public bool AirLines { get; set; }
		public bool Battery { get; set; }
		public bool Body { get; set; }
		public bool BrakeAccessories { get; set; }
		public bool BrakesParking { get; set; }
		public bool BrakesService { get; set; }
		public bool Clutch { get; set; }
		public bool CouplingDevices { get; set; }
		public bool DefrosterHeater { get; set; }
		public bool DriveLine { get; set; }
		public bool Engine { get; set; }
		public bool FluidsLevels { get; set; }
		public bool Exhaust { get; set; }
		public bool FifthWheel { get; set; }
		public bool FrameAndAssembly { get; set; }
		public bool FrontAxle { get; set; }
		public bool FuelTanks { get; set; }
		public bool Horn { get; set; }
		public bool LightsHeadStop { get; set; }
		public bool Mirrors { get; set; }
		public bool Muffler { get; set; }
		public bool OilPressure { get; set; }
		public bool Radiator { get; set; }
		public bool RearEnd { get; set; }
		public bool Reflectors { get; set; }
		public bool FireExtinguisher { get; set; }
		public bool SuspensionSystem { get; set; }
		public bool Starter { get; set; }
		public bool Steering { get; set; }
		public bool Tachograph { get; set; }
		public bool Tires { get; set; }
		public bool TireChains { get; set; }
		public bool Transmission { get; set; }
		public bool WheelsAndRims { get; set; }
		public bool Windows { get; set; }
		public bool WindshieldWipers { get; set; }
		public bool BeltsAndHoses { get; set; }
		public bool LightsTailDash { get; set; }
		public bool LightsTurnIndicators { get; set; }
		public bool LightsClearanceMarker { get; set; }
		public bool FlagsFlaresFuses { get; set; }
		public bool ReflectiveTriangles { get; set; }
		public bool SpareBulbsAndFuses { get; set; }
		public bool SpareSealBeam { get; set; }
		/// <summary>
		/// Adding a part means adding both this bool property and a TractorPartTypeID member of the
		/// same name. An id that belongs to a trailer enum must not also be used here.
		/// </summary>
		public bool TripRecorder { get; set; }
	}
}
