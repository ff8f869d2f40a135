using Android.OS;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation
{
    /// <summary>
    /// Shows a view through the registered view manager.
    /// </summary>
    public static class NavigationService
    {
        public static void ShowView(int viewId, Bundle args = null)
        {
            ServiceContainer.GetService<IDroidViewManager>().ShowView(viewId, args);
        }
    }
}
