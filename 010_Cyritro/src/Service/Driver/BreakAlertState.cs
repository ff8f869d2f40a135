/*
 * Break alert states numbered 0 to 3: Normal, FirstAlert, SecondAlert and RestOver.
 */
namespace Cyritro.Service.Driver
{
	public enum BreakAlertState : int
	{
		Normal,
		FirstAlert,
		SecondAlert,
		RestOver
	}
}
