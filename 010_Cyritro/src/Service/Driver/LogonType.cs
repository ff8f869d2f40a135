namespace Cyritro.Service.Driver
{
	/// <summary>
	/// Logon is 0; the others are logoff or failure kinds.
	/// </summary>
	public enum LogonType
	{
		Logon = 0,//when driver logged on, initiate by driver

		ManualLogoff = 1,

		AutoLogoff = 2,

		FailedLogon = 3
	}
}
