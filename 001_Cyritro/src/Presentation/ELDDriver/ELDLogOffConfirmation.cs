/*
 * Shows a logged-out notice that closes by itself. The localized confirmation message is filled in
 * with the driver id and shown in a CommonDialog that hides after LOGOUT_TIMEOUT_SECONDS, which is
 * 5.
 */
using Android.App;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.ELDDriver;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Theme;
using Cyritro.Views;
using System;


namespace Cyritro.Presentation.ELDDriver
{
    class ELDLogOffConfirmation
    {
        private const int LOGOUT_TIMEOUT_SECONDS = 5;

        public void showLogOffConfirmationDialog(ViewManager vmgr, string driverId)
        {
            var app = Evteza.ServiceContainer.GetService<Android.App.Application>();
            var appContext = app.ApplicationContext;

            string message = string.Format(appContext.GetString(Resource.String.Cyritro_ELD_logged_out_confimation_message).ToString(), driverId);
            CommonDialog dialog = new CommonDialog(message);
            dialog.AutoHideSeconds = LOGOUT_TIMEOUT_SECONDS;
            dialog.ShowDialog();
        }
    }
}
