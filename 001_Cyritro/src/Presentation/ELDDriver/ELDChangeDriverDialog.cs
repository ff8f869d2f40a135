/*
 * Asks, in a No/Yes dialog, whether to make the given driver the active co-driver, and runs the
 * supplied callback only when Yes is pressed. Show builds the prompt from the driver's Realname
 * and hands dialogResultHandler to CommonDialog, which calls it back with the pressed button.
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
    public class ELDChangeDriverDialog
    {
        #region Members
        private Context context;
        private Cyritro.Views.ViewManager viewManager;
        /// <summary>
        /// Seconds before the dialog hides itself, applied through AutoHideSeconds.
        /// </summary>
        private const int DIALOG_TIMEOUT = 30;
        private Action yesAction;

        protected ELDDriverUser eLDDriverUser;
        #endregion Members

        #region Construction
        public ELDChangeDriverDialog(ELDDriverUser driver, Action yesAction)
        {
            this.context = (Evteza.ServiceContainer.GetService<Application>() as CyritroApplication).ApplicationContext;
            this.viewManager = Evteza.ServiceContainer.GetService<Cyritro.Views.ViewManager>();
            this.yesAction = yesAction;
            this.eLDDriverUser = driver;
        }
        #endregion Construction

        public void Show()
        {
            string message = string.Format(context.GetString(Resource.String.change_driver_as_active_co_driver), eLDDriverUser.Realname);

            CommonDialog dialog = new CommonDialog("", new List<String>
            {
                context.GetString(Resource.String.no), context.GetString(Resource.String.yes)
            }).AddContent(message, false);

            dialog.AutoHideSeconds = DIALOG_TIMEOUT;

            dialog.ShowDialog(dialogResultHandler);
        }

        /// <summary>
        /// The pressed button is recognised by its label text, compared with the localized Yes
        /// string. No, or any other result, does nothing, and a null yesAction makes Yes do nothing
        /// as well.
        /// </summary>
        private void dialogResultHandler(DialogResult result)
        {       
            if (result.ButtonResult == context.GetString(Resource.String.yes))
            {
                yesAction?.Invoke();
            }
        }
    }
}
