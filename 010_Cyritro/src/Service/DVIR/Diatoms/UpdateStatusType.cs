/*
 * Vehicle inspection outcome codes: 0 means none, and 1 to 3 mean satisfactory, repair required,
 * and defects corrected.
 */
namespace Cyritro.Service.DVIR.Diatoms
{
	public enum UpdateStatusType
	{
		None = 0,
		VehicleSatisfactoryNoSafetyDefects = 1,
		VehicleUnsatisfactoryRepairRequired = 2,
		VehicleSatisfactoryDefectsCorrected = 3
	}
}
