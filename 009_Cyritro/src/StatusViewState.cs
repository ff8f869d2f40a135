/*
 * Status view request kinds; driver code branches on logon, logout and ignition changes.
 */
namespace Cyritro
{
	public enum StatusViewState
	{
		Change,
		Logon, Logout,
		ChangeInIgnitionOn,
		ChangeInIgnitionOff
	}
}
