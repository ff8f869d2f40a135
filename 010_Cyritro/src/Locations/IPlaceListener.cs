/*
 * Callback that receives the new Place whenever the place changes.
 */
namespace Cyritro.Locations
{
	public interface  IPlaceListener
	{
		void OnPlaceChanged (Place place);
	}
}
