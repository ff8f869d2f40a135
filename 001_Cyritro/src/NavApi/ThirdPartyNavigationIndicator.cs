/*
 * Shows a power warning dialog while an external navigation app is in use and a named boolean
 * screen state is false. The dialog appears whenever that state changes to false, and once more
 * from a single timer check after construction. ShowWarning keeps at most one dialog open and does
 * nothing when the navigation warning is turned off in the message settings.
 */
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using System;
using System.Collections.Generic;
using Android.App;

namespace Cyritro.NavApi
{
    public class ThirdPartyNavigationIndicator
    {
        private UITimer warningTimer;
        private BoolState screenOn;
        private CommonDialog notifyWindow;

        public ThirdPartyNavigationIndicator()
        {
            screenOn = StateService.This.Find<BoolState>("pwn.screen.state");
            screenOn.StateChanged += (s) =>
            {
                if(!s)
                    ShowWarning();
            };

            // The callback stops and disposes the timer and then clears the field, so this check
            // runs only once.
            warningTimer = new UITimer(3, () =>
            {
                warningTimer.Start = false;
                if(!screenOn.Value)
                    ShowWarning();

                warningTimer.Dispose();
                warningTimer = null;
            });

            warningTimer.Start = true;
        }

        public void ShowWarning()
        {
            // notifyWindow stays non-null while a dialog is open; the dialog's result callback
            // clears it.
            if (notifyWindow != null || !SM56Message.This.ShowNavWarning)
                return;

            var context = Application.Context;
            var title = context.GetString(Resource.String.power_warning);
            var ok = context.GetString(Resource.String.ok);
            var redColor = ThemeUtils.This.ColorTable.NegativeRed;
            var text = context.GetString(Resource.String.external_navigation_power_dialog_text);
            notifyWindow = new CommonDialog(title, new List<string> { ok }).AddContent(text, .7f).SetTitleBarBackground(redColor);
            notifyWindow.ShowDialog(r =>
            {
                notifyWindow = null;
            });
        }
    }
}
