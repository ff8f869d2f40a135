/*
 * Shows either a No/Yes question about reassigning current drive time to a co-driver, or an OK
 * notice that this was declined, and calls back into the caller through the matching action. Each
 * constructor sets only the fields its show method reads. Use the (coDriver, yesAction, noAction)
 * form with ShowYesNo and the (driver, coDriver, okAction) form with ShowOk. Both dialogs report
 * to dialogResultHandler.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Cyritro;
using Cyritro.Views;
using Cyritro.Service;
using Cyritro.Service.ELD;

using Cyritro.Services;
using static Cyritro.CyritroApplication;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDReassignCurrentDriveTimeConfirmation
    {
        #region Members
        private Context context;
        private Cyritro.Views.ViewManager viewManager;
        private string driverId;
        private ELDDriverUser coDriver;
        private ELDDriverUser driver;

        private Action yesAction;
        private Action noAction;
        private Action okAction;
        /// <summary>
        /// Auto-hide delay for the Yes/No dialog only; the OK notice is given no AutoHideSeconds
        /// here.
        /// </summary>
        private int TIMEOUT_IN_SECOND = 30;
        #endregion Members

        #region Construction
        public ELDReassignCurrentDriveTimeConfirmation(ELDDriverUser coDriver, Action yesAction, Action noAction)
        {
            this.context = (Evteza.ServiceContainer.GetService<Application>() as CyritroApplication).ApplicationContext;
            this.viewManager = Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>();
            this.coDriver = coDriver;
            this.yesAction = yesAction;
            this.noAction = noAction;
        }

        public ELDReassignCurrentDriveTimeConfirmation(ELDDriverUser driver, ELDDriverUser coDriver, Action okAction)
        {
            this.context = (Evteza.ServiceContainer.GetService<Application>() as CyritroApplication).ApplicationContext;
            this.viewManager = Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>();
            this.driver = driver;
            this.coDriver = coDriver;
            this.okAction = okAction;
        }
        #endregion Construction

        public void ShowYesNo()
        {
            // The context is fetched again from the service container rather than taken from the
            // stored context field.
            var ctx = Evteza.ServiceContainer.GetService<Application>().ApplicationContext;

            string message = string.Format(ctx.GetString(Resource.String.reassign_current_drive_time_as_co_driver), coDriver.Realname);

            CommonDialog dialog = new CommonDialog("", new List<String>
           {
               ctx.GetString(Resource.String.no), ctx.GetString(Resource.String.yes)
           }).AddContent(message, false);

            dialog.AutoHideSeconds = TIMEOUT_IN_SECOND;
            dialog.ShowDialog(dialogResultHandler);
        }

        public void ShowOk()
        {
            var ctx = Evteza.ServiceContainer.GetService<Application>().ApplicationContext;

            // The message formats the driver's Realname first and the co-driver's second.
            string message = string.Format(ctx.GetString(Resource.String.reassign_current_drive_time_as_co_driver_declined), driver.Realname, coDriver.Realname);

            CommonDialog dialog = new CommonDialog("", new List<String>
           {
               ctx.GetString(Resource.String.ok)
           }).AddContent(message, false);

            dialog.ShowDialog(dialogResultHandler);
        }

        /// <summary>
        /// Matches the pressed button's label text against the localized Yes, No and OK strings in
        /// that order and invokes that action. Actions the chosen constructor did not set are null
        /// and skipped, and an unmatched result does nothing.
        /// </summary>
        private void dialogResultHandler(DialogResult result)
        {
            var ctx = Evteza.ServiceContainer.GetService<Application>().ApplicationContext;
         
            if (result.ButtonResult == ctx.GetString(Resource.String.yes))
            {
                yesAction?.Invoke();
            }

            else if (result.ButtonResult == ctx.GetString(Resource.String.no))
            {
                noAction?.Invoke();
            }

            else if (result.ButtonResult == ctx.GetString(Resource.String.ok))
            {
                okAction?.Invoke();
            }
        }

    }
}
