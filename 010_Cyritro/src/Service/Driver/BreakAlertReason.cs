/*
 * Break alert reasons: a test, plus first and second alerts and their acknowledgements.
 */
namespace Cyritro.Service.Driver
{
	public enum BreakAlertReason
	{
		Test,
		First,
		FirstAck,
		Second,
		SecondAck
	}
}
