/*
 * Accepts a position given as latitude and longitude doubles.
 */
namespace Cyritro.Service.NavAPI
{
	public interface IGpsPosition
	{
		void SetPosition (double lat, double lon);
	}
}
