/*
 * Two enums: trigger types (disabled, absolute distance, cumulative distance) and rest break kinds
 * (disabled, enabled, setting changed).
 */
namespace Cyritro.Service.Driver
{
	public enum TriggerType : int
	{
		Disabled = 0,

		AbsDistance = 1,

		CumDistance = 2
	}

	public enum RestBreakKind : int
	{
		Disabled = 0,

		Enabled = 1,

		SettingChanged = 2
	}
}
