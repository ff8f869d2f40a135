/*
 * Diagnostic kinds, with BreakAlert as 0 and ConnectionLost as 1.
 */
namespace Cyritro.Service.Diagnostic
{
	public enum DiagnosticType
	{
		BreakAlert,
		ConnectionLost,

	}
}
