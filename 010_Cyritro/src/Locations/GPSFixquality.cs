/*
 * GPS fix quality codes numbered 0 to 8, from invalid to simulation mode.
 */
namespace Cyritro.Locations
{
	public enum GPSFixquality
	{
		invalid = 0,
		GPSfix_SPS = 1,
		DGPSfix = 2,
		PPSfix = 3,
		RealTimeKinematic = 4,
		Float_RTK = 5,
		Estimated = 6,
		ManualInputMode = 7,
		SimulationMode = 8
	}
}
