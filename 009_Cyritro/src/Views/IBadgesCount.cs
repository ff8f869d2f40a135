/*
 * Exposes a button key together with its left and right badge counts.
 */
namespace Cyritro.Views
{
	public interface IBadgesCount
	{
		int ButtonKey { get; }
		BadgeCount LeftBadgeCount { get; }
		BadgeCount RightBadgeCount { get; }
	}
}
