/*
 * Login response codes 1 to 4: success, unknown failure, PIN in use, and forced logoff.
 */
namespace Cyritro.Service.Driver
{
	public enum LoginResponseCode
	{
		Success = 1,

		FailedUnknow = 2,

		FailedPinInUse = 3,

		ForceLogoff = 4
	}
}
