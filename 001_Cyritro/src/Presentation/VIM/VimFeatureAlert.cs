/*
 * Shows a sensor warning dialog with a do-not-show-again checkbox, and turns off future alerts on
 * the service when the user ticks it.
 */
using System;
using System.Text;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Cyritro;
using Cyritro.Defines;
using Cyritro.Theme;
using Cyritro.VIM;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.VIM
{
    public class VimFeatureAlert : VimBaseFeatureAlert
    {
        private const string VimPopupAlertName = "VimFeatureAlert";
        private CommonDialog notifyWindow = null;

        public VimFeatureAlert(VimService vim) : base(vim)
        {
        }

        public override void ShowAlert()
        {
            // Skipped when this alert is disabled, a dialog is already open, or the user has opted
            // out.
            if (!(Enabled && notifyWindow == null) || !vimService.IsFeatureAlertEnabled) return;

            var context = Android.App.Application.Context;
            string title = context.GetString(Resource.String.WARNING_MESSAGE);
            var messages = new List<string> { context.GetString(Resource.String.OK) };

            var mesg = context.GetString(Resource.String.VIM_SENSOR_MESSAGE);

            Color titleBarColor = ThemeUtils.This.ColorTable.NegativeRed;

            var layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            layoutParams.Gravity = GravityFlags.Center;

            // The user can close the dialog, and it hides itself after 20 seconds.
            notifyWindow = new CommonDialog(title, messages)
            {
                AllowCloseDialog = true,
                AutoHideSeconds = 20,
            };

            notifyWindow
                .AddContent(mesg, false, -1)
                .AddCheckbox(100, context.GetString(Resource.String.DoNotShowThisMessageAgain), false)
                .SetTitleBarBackground(titleBarColor);

            notifyWindow.ShowDialog(FeatureAlertHandler);
        }

        private void FeatureAlertHandler(DialogResult result)
        {
            // not waiting for you...
            if (notifyWindow == null) return;

            // Checkbox 100 is the one added in ShowAlert. Ticked (true) sets IsFeatureAlertEnabled
            // to false, and unticked leaves alerts on. A result without that key changes nothing.
            if (result.CheckboxResult != null && result.CheckboxResult.ContainsKey(100))
            {
                vimService.IsFeatureAlertEnabled = !result.CheckboxResult[100];
            }
            
            // Cleared last so that ShowAlert may open a new dialog.
            notifyWindow = null;
        }
    }
}
