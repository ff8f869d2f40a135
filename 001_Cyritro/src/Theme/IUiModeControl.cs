/*
 * Exposes a settable UiNightMode and a sync call whose activity and flag arguments are both
 * optional.
 */
using Android.App;
namespace Cyritro.Theme
{
    public interface IUiModeControl
    {
        bool SyncNightMode(Activity activity = null, bool allowToCreateLate = false);
        UiNightMode NightMode { get; set; }
    }
}
