/*
 * Reacts to vehicle-monitoring events in the UI. It pops a red-titled warning dialog for an
 * overdue calibration check, and on over-speed changes it locks or unlocks main menu entries. Menu
 * changes are announced with the same adapter-refresh broadcast that the training-video plugin
 * sends.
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
using Cyritro.UI.Extensions;
using Cyritro.VIM;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Presentation.VIM
{
    public class VimEventAction : VimBaseEventAction
    {
        private CommonDialog notifyWindow = null;

        public VimEventAction()
        {

        }

        protected override void ShowMessage()
        {
            // At most one warning is open at a time; the dialog's close callback clears the field
            // so the next call can show it again.
            if (notifyWindow != null) return;

            var context = Android.App.Application.Context;
            string message = context.GetString(Resource.String.OK);
            var messages = new List<string> { message };

            var title = context.GetString(Cyritro.Resource.String.WARNING_MESSAGE);
            Color color = ThemeUtils.This.ColorTable.NegativeRed;

            var mesg = context.GetString(Cyritro.Resource.String.CALIBRATION_SPAN_CHECK_OVERDUE_MESSAGE);
            notifyWindow = new CommonDialog(title, messages)
                .AddContent(mesg, false, -1)
                .SetTitleBarBackground(color);

            notifyWindow.ShowDialog(r => notifyWindow = null);
        }

        public override void UpdateOverSpeed(bool state)
        {
            base.UpdateOverSpeed(state);
            enableDisableMenuItems(state);
        }

        private void enableDisableMenuItems(bool state)
        {
            var mainMenu = ServiceContainer.GetService<BaseMenu>("main.menu");
            if (mainMenu != null)
            {

                foreach (MenuItem item in mainMenu.Menu)
                {
                    // While over speed (state true), every item except the two keys below is
                    // disabled; when state turns false, they are all enabled again. The two listed
                    // keys are never touched.
                    switch (item.Key)
                    {
                        case (int)ViewDefines.Vehicle:          // Vehicle plugin button.
                        case (int)ViewDefines.Qualcomm:         // Qualcomm button.
                            break;
                        default:
                            item.Enabled = !state;
                            break;
                    }

                }

                var cyritroApplication = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
                // Sent only when the main menu was found, so views bound to menu data redraw with
                // the new enabled states.
                if (cyritroApplication != null) cyritroApplication.SendBroadcast("notify.adapter.data.changed");
            }
        }
    }
}
