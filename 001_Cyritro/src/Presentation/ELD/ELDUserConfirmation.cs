/*
 * Asks a named driver to confirm who they are by typing their password into a dialog with a cancel
 * button and a Continue button. The constructor sets defaults: success shows view 0, cancel logs
 * the driver out through the plugin, and there is no auto-hide. The static ShowELDUserConfirmation
 * overloads build the object, optionally override those defaults, and show the dialog at once. A
 * Continue press compares the typed text with the driver's password. A mismatch shows a
 * wrong-password dialog whose try-again button reopens the same confirmation, so the loop ends
 * only on a match or a cancel.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Views.InputMethods;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Evteza.RunTime;
using Evteza;
using Evteza.Diagnostics;
using Android.Views;

namespace Cyritro.Presentation.ELD
{
    /// <summary>
    /// Use ELDUserConfirmation when:
    /// - DriverA is logged in and DriverB is in the class 2 Window
    /// </summary>
    public class ELDUserConfirmation
    {
        protected ELDDriverUser driver;
        protected ELDPlugin eldPlugin;
        protected Cyritro.CyritroApplication application;
        protected ViewManager viewManager;

        public ELDUserConfirmation (ELDDriverUser driver, ELDPlugin plugin)
        {
            this.driver = driver;
            this.eldPlugin = plugin;
            this.viewManager = ServiceContainer.GetService<ViewManager>();
            this.application = ServiceContainer.GetService<Android.App.Application>() as Cyritro.CyritroApplication;
                    
            this.SuccessAction = () => { viewManager.ShowView(0); };
            this.CancelAction = () => { eldPlugin.LogOut(); };
            this.CancelText = this.application.ApplicationContext.GetString(Resource.String.eld_cancel_button_label);
            this.UseTimeout = false; 

            this.SuccessAction = () => { viewManager.ShowView(0); };
            this.CancelAction = () => { eldPlugin.LogOut(); };
        }

        public static ELDUserConfirmation ShowELDUserConfirmation(ELDDriverUser driver, ELDPlugin plugin)
        {
            var dlog = new ELDUserConfirmation(driver, plugin);                        
            dlog.Show();
            return dlog;
        }

        public static ELDUserConfirmation ShowELDUserConfirmation(ELDDriverUser driver, ELDPlugin plugin, Action success, Action cancel = null, string cancelText = "", bool useTimeout = false)
        {
            // The object initializer runs after the constructor, so useTimeout and success replace
            // its defaults; cancel replaces the logout default only when it is non-null.
            var dlog = new ELDUserConfirmation(driver, plugin) { UseTimeout = useTimeout, SuccessAction = success };
            if (cancel != null) dlog.CancelAction = cancel;
            if (cancelText != null) dlog.CancelText = cancelText;
            dlog.Show();
            return dlog;
        }

        private void dialogResultHandler(DialogResult result)
        {
            // The result is matched by button label text: only the localized Continue label counts
            // as confirmation, and any other label goes to the cancel path.
            if (result.ButtonResult == application.ApplicationContext.GetString(Resource.String.string_Continue))
                BtnOK_Click(result.InputResult);
            else
                BtnNotYou_Click();
        }

        protected CommonDialog dialog;
        private void Show()
        {
            Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            // The confirmation label is a format string filled in with the driver's Realname.
            string header_msg = string.Format(appContext.GetString(Resource.String.eld_confirmation_label), driver.Realname);

            // The cancel button comes first and Continue second. The editor is a password field
            // whose text arrives as InputResult.
            this.dialog = new CommonDialog("", new List<string> { CancelText, appContext.GetString(Resource.String.string_Continue) })
                                                .AddContent(header_msg,false)
                                                .AddEditorView("", appContext.GetString(Resource.String.string_Password), isPassword:true);
			// With UseTimeout set, the dialog hides itself after 30 seconds.
			if (UseTimeout) this.dialog.AutoHideSeconds = 30;
            this.dialog.ShowDialog(dialogResultHandler);                                                               
			// Opens the keyboard for the password editor right after the dialog is shown.
			this.dialog.ShowKeyboard();                                                

        }
        /// <summary>
        /// Driver choose not to switch back to previous driver.
        /// CancelAction.Invoke();       
        /// </summary>
        private void BtnNotYou_Click()
        {                        
            CancelAction.Invoke();            
        }
        /// <summary>
        /// if the driver enters the password correctly invoke the success action.
        /// otherwise call the "ShowWrongPassword" to display a wrong password dialog.
        /// This wrong password screen has a try again button, which will preload the previous password view.        
        /// </summary>
        private Action SuccessAction;
        private Action CancelAction;
        private string CancelText;
        private bool UseTimeout;
        private void BtnOK_Click(string passwordText)
        {
            Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;

            // This is an exact, case-sensitive string match, and a driver with a null password
            // never matches. Example: a stored "1234" with a typed "1234 " fails.
            if (driver.Password != null && driver.Password.Equals(passwordText)) {
                SuccessAction.Invoke();            
            } else {
                // Passing Show as the retry action builds a fresh dialog, replacing this.dialog,
                // each time the driver taps try again.
                ShowWrongPassword(new Action(this.Show)); 
            }
        }
        /// <summary>
        ///  Alpha - Show the Wrong password , the driver should then go to the confirmation screen.
        /// </summary>
        /// <param name="tryAgainAction"></param>
        public static void ShowWrongPassword(Action tryAgainAction)
        {
            Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;

            // Public and static, so other code can reuse it; it has a single try-again button and
            // a null title.
            CommonDialog dialog = new CommonDialog(null, new List<string> { appContext.GetString(Resource.String.eld_try_again_label) })
                                                  .AddContent(appContext.GetString(Resource.String.eld_wrongpw_label), false);

            // Any result, not only the try-again button, runs tryAgainAction.
            dialog.ShowDialog((ELDDialogResult) =>
			{
			    tryAgainAction.Invoke();
			});
        }
    }
}
