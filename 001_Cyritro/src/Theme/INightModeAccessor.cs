/*
 * Declares reading and writing of an Android UiNightMode value; the interface is internal, since
 * it has no access modifier.
 */
using Android.App;

namespace Cyritro.Theme
{
    interface INightModeAccessor
    {
        UiNightMode GetNightMode();
        void SetNightMode(UiNightMode mode);
    }
}
