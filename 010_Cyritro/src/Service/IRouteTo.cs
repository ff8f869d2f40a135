/*
 * A route target: coordinates, a validity flag and a reference number.
 */
namespace Cyritro.Service
{
	public interface IRouteTo
	{
		double Latitude { get ;}

		double Longitude { get ;}

		bool Valid { get;}

		int RefNumber { get ;}
	}
}
