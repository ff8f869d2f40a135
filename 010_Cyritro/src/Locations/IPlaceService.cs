/*
 * Starts and stops a location service and reports whether it is enabled.
 */
namespace Cyritro.Locations
{
	public interface  IPlaceService
	{
		bool Enabled{ get; }

		void StartLocationService ();

		void StopLocationService ();
	}
}
