/*
 * Two NMEA sentence kinds, with GPRMC as 0 and GPGGA as 1.
 */
namespace Cyritro.Locations
{
	public enum NMEAMessageType : int
	{
		GPRMC, GPGGA
	}
}
