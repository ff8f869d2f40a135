/*
 * From Android 8, apps may no longer use the legacy system window types for overlays, so those
 * types are mapped to ApplicationOverlay; SetType2 applies the mapping before setting a window's
 * type.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Evteza.Diagnostics;

namespace Cyritro.Views
{
    /// <summary>
    /// Support TYPE_APPLICATION_OVERLAY on >= 26
    /// </summary>
    public static class WindowTypeByOSLevel
    {
        public static WindowManagerTypes GetWindowType(WindowManagerTypes type)
        {
            if (BuildVersionCodes.O <= Build.VERSION.SdkInt)
            {
                switch (type)
                {
                    // Any type not listed here, and every type below Android 8, is returned
                    // unchanged.
                    case WindowManagerTypes.SystemAlert:
                    case WindowManagerTypes.SystemError:
                    case WindowManagerTypes.SystemOverlay:
                    case WindowManagerTypes.PriorityPhone:
                    case WindowManagerTypes.Phone:
                        type = WindowManagerTypes.ApplicationOverlay;
                        break;
                }
            }

            return type;
        }

        internal static void SetType2(this Window window, WindowManagerTypes type)
        {
            type = WindowTypeByOSLevel.GetWindowType(type);

            window.SetType(type);
        }
    }
}
