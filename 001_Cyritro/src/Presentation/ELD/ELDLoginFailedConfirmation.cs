/*
 * Shows the password-change prompt after a failed login and sends the outcome to one of two
 * callbacks supplied by the caller. The static method creates the instance and shows the dialog.
 * The dialog's result handler then calls OldPasswordAction with the entered password, or calls
 * RetryAction.
 */
using Android.App;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza;
using System;
using System.Collections.Generic;

namespace Cyritro.Presentation.ELD
{
    public class ELDLoginFailedConfirmation
    {
        protected ELDPlugin eldPlugin;
        protected CommonDialog dialog;

        protected System.Action RetryAction = null;
        protected System.Action<String> OldPasswordAction = null;

        /// <summary>
        /// No instance is returned, and the dialog's handler delegate is the only reference to the
        /// confirmation. Both callbacks are invoked without a null check, so callers must supply
        /// each of them.
        /// </summary>
        internal static void ShowELDLoginFailedConfirmation(
            ELDPlugin eLDPlugin, System.Action retryAction, System.Action<String> oldPasswordAction)
        {
            var confirmation = new ELDLoginFailedConfirmation()
            {
                eldPlugin = eLDPlugin,
                RetryAction = retryAction,
                OldPasswordAction = oldPasswordAction,
            };

            confirmation.Show();
        }

        private void Show()
        {
            Android.Content.Context ctxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext; ;

            string cancel = ctxt.GetString(Resource.String.eld_logon_cancel);
            string newPass = ctxt.GetString(Resource.String.eld_logon_newpassword);
            // The buttons run in the order cancel, then new password. The editor starts empty and
            // shows the "enter current" hint.
            dialog = new CommonDialog(ctxt.GetString(Resource.String.eld_logon_passwordchange), new List<string> { cancel, newPass})
                .AddContent(ctxt.GetString(Resource.String.eld_logon_passwordchange_message))
                .AddEditorView("", ctxt.GetString(Resource.String.eld_logon_entercurrent), true);
            
            dialog.ShowDialog(resultHander);
        }

        /// <summary>
        /// Only the new-password button with non-empty input goes to OldPasswordAction. Every other
        /// outcome calls RetryAction, including cancel and the new-password button with empty
        /// input. Buttons are matched by their localized text.
        /// </summary>
        private void resultHander(DialogResult result)
        {
            Android.Content.Context ctxt = ServiceContainer.GetService<Android.App.Application>().ApplicationContext; ;
            string newPass = ctxt.GetString(Resource.String.eld_logon_newpassword);

            if (result.ButtonResult == newPass
                && !String.IsNullOrEmpty(result.InputResult))
            {
                OldPasswordAction.Invoke(result.InputResult);
            }
            else
            {
                RetryAction.Invoke();
            }
        }
    }
}
