/*
 * Asks a driver to sign a day's log by entering their password again. ShowELDLogSignFormDialog
 * stores the driver, plugin, callback, date and the driver's time zone, then opens a Cancel/OK
 * form with a password field. The result handler either reports false, or checks the password,
 * signs through the plugin and reports true. A wrong password shows a notice, and its follow-up
 * asks the plugin to open the sign form again with the same callback.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyritro.Presentation.ELD;
using Cyritro.Service.ELD;
using Cyritro.Service.HoS;
using Cyritro.Views;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDLogSignFormDialog
    {
        protected ELDDriverUser EldDriver;
        protected ELDPlugin EldPlugin;
        protected DateTime SignedDate;
        protected Action<bool> Action;
        protected TimeZoneInfo tzi;
        protected CommonDialog dialog;

        /// <summary>
        /// Needs a non-null driver. Without a time zone on the driver, or with one the device
        /// doesn't know, dates show in the device's local zone.
        /// </summary>
        internal static ELDLogSignFormDialog ShowELDLogSignFormDialog(ELDDriverUser driver, ELDPlugin eLDPlugin, Action<bool> action, DateTime signedDate)
        {
            var logSigningDialog = new ELDLogSignFormDialog
            {
                EldDriver = driver,
                EldPlugin = eLDPlugin,
                Action = action,
                SignedDate = signedDate,
                tzi = Evteza.ServiceContainer.GetService<IELDService>().GetDriverTimezoneInfo(driver)
            };
            logSigningDialog.Show();
            return logSigningDialog;
        }

        void Show()
        {
            var app = Evteza.ServiceContainer.GetService<Android.App.Application>();
            var appContext = app.ApplicationContext;

            string content = string.Format(appContext.GetString(Resource.String.ELD_LOG_SIGN_FORM_CONTENT), Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(SignedDate, tzi).ToString("dd MMMM yyyy"));
            dialog = new CommonDialog(appContext.GetString(Resource.String.ELD_LOG_SIGN_FORM_TITLE), new List<string> { appContext.GetString(Resource.String.Cyritro_DVIR_Cancel), appContext.GetString(Resource.String.Cyritro_DVIR_Ok) })
                            .AddContent(content, false, -1)
                            .SetTextSize(14)
                            .AddEditorView("input", appContext.GetString(Resource.String.ELD_LOG_SIGN_CONTENT), true);
            dialog.ShowDialog(dialogResultHandler);
        }

        void dialogResultHandler(DialogResult result)
        {
            var app = Evteza.ServiceContainer.GetService<Android.App.Application>();
            var appContext = app.ApplicationContext;
            // The pressed button is recognized by its localized label, so this must match the OK
            // label given in Show. Any other result, including Cancel, reports false.
            if (result.ButtonResult == appContext.GetString(Resource.String.Cyritro_DVIR_Ok))
            {
                SignLog_Click(result.InputResult);
            }
            else
            {
                Action?.Invoke(false);
            }
        }

        void SignLog_Click(string password)
        {
            // The entry must match the stored password exactly, with an ordinal, case-sensitive
            // comparison. A driver with no stored password can never sign.
            if (EldDriver.Password != null && EldDriver.Password.Equals(password))
            {
                // The log is signed before the callback receives true, and the success dialog
                // opens after both.
                EldPlugin.SignLog(EldDriver.DriverID, SignedDate, true);
                Action?.Invoke(true);
                var app = Evteza.ServiceContainer.GetService<Android.App.Application>();
                var appContext = app.ApplicationContext;
                string content = string.Format(appContext.GetString(Resource.String.ELD_LOG_SIGN_FORM_CONFIRMATION_LABEL), Cyritro.Service.ELD.DateTimeHelper.GetLocalTime(SignedDate, tzi).ToString("dd MMMM yyyy"));
                string title = string.Format(appContext.GetString(Resource.String.Cyritro_DVIR_Success));
                CommonDialog confirmationDialog = new CommonDialog(title, new List<string> { appContext.GetString(Resource.String.Cyritro_ELD_Close) })
                                    .AddContent(content, 0.8f);
                confirmationDialog.ShowDialog(confirmationDialogResultHandler);
            }
            else
            {
                // On a mismatch the callback is not called here. It is passed to the reopened form
                // instead.
                ELDUserConfirmation.ShowWrongPassword(() => { EldPlugin.ShowLogSignForm(EldDriver.DriverID, SignedDate, Action); });
            }
        }

        void confirmationDialogResultHandler(DialogResult result)
        {
        }
    }
}
