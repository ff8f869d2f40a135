/*
 * Position source exposing current and last valid coordinates, HDOP, fix, satellite count and
 * bearing. It raises LocationUpdated with itself as the argument, and GetSpeed returns a success
 * flag while writing the speed through its ref parameter.
 */
using System;

namespace Cyritro.Locations
{
	public interface IGpsProvider
	{
		double Latitude { get; }

		double Longitude { get; }

		float Hdop { get; }

		int GpsFix { get; }

		int Satellites { get; }

		Double Bearing { get; }

		Double LastValidLatitude { get; }

		Double LastValidLongitude { get; }

		event Action<IGpsProvider> LocationUpdated;
		
		Boolean GetSpeed (ref int kph);
	}
}
