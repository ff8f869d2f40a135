/*
 * Names the tracking view id as a debug navigation drawer item.
 */
using Cyritro.Views;

namespace Cyritro.Presentation
{
    public static class NavDrawerItem
    {
        public const int ITEM_DEBUG_TRACKING = ViewConst.Tracking;
    }
}
