/*
 * Holds the most recent Place and refreshes it when asked.
 */
namespace Cyritro.Locations
{
	public interface  ILastPlace
	{
		Place LastPlace{ get; }

		void UpdatePlace ();
	}
}
