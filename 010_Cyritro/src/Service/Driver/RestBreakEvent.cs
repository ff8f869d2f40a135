/*
 * Rest break events: first and second alerts, a too-short alert, and None, which is last at 3.
 */
namespace Cyritro.Service.Driver
{
	public enum RestBreakEvent : int
	{
		FirstBreakAlert = 0,
		SecondBreakAlert,
		TooShortAlert,
		None
	}
}
