/*
 * Choice between processing or aborting pending items.
 */
# region


# endregion

namespace Evteza.Threading {
	public enum PendingItemAction {
		ProcessPendingItems,
		AbortPendingItems,
	}
}
