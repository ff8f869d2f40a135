/*
 * Extension method that shows or hides the on-screen keyboard for whatever view currently has
 * focus in an activity, through the system input method service.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace Cyritro
{
    public static class KeypadHelper
    {
        public static void ShowSoftKeyboard(this Activity activity, bool show)
        {
            // With no focused view there is no target and no window token, so nothing happens.
            if (activity.CurrentFocus == null)
                return;

            InputMethodManager imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

            if (show)
            {
                imm.ShowSoftInput(activity.CurrentFocus, ShowFlags.Forced);
                imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
            }
            else
                imm.HideSoftInputFromWindow(activity.CurrentFocus.WindowToken, 0);
        }
    }
}
