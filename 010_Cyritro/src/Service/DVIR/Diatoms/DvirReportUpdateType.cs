/*
 * Report update kinds numbered 0 to 3: none, pre-trip, post-trip and mechanic inspection.
 */
namespace Cyritro.Service.DVIR.Diatoms
{
	public enum DvirReportUpdateType
	{
		None = 0,
		PreTripInspection = 1,
		PostInspection = 2,
		MechanicInspection = 3
	}
}
