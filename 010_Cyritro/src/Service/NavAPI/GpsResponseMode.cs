/*
 * GPS response modes, with Unsupport as 0 and Asynchronous as 1.
 */
using Evteza;

namespace Cyritro.Service.NavAPI
{
	public enum GpsResponseMode : int
	{
		Unsupport=0, Asynchronous
	}
	
}
