/*
 * Asks the driver to confirm a change of ELD duty status before applying it. Show opens a dialog
 * with No and Yes buttons, the confirmation message and a Reason editor; the dialog hides itself
 * after 30 seconds. On Yes, the typed reason is sent with the status change through the ELD
 * plugin, the driver's last activity time is updated and the optional yes callback runs. Any other
 * result runs the optional no callback. For the two unassigned-period status codes a reason of at
 * least four characters is required; a shorter one shows a toast and reopens the dialog.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Cyritro.Misc;
using Cyritro.Presentation.ELD;
using Cyritro.Service.ELD;
using Cyritro.Theme;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Evteza.Text;


namespace Cyritro.Presentation.ELDDriver
{
    public class ELDStatusChangeConfirmation
    {
        private Context context;
        private ViewManager viewManager;
        private ELDPlugin eldPlugin;
        private StatusCode statusCode;
        /// <summary>
        /// Seconds before the dialog closes on its own, applied through AutoHideSeconds.
        /// </summary>
        private const int DIALOG_TIMEOUT = 30;
        /// <summary>
        /// Set to true by every Show call, so the typed reason is always passed as the note.
        /// </summary>
        private bool isAnnotation = false;
        private bool annotationRequired = false;
        private string driverId;

        private Action yesAction;
        private Action noAction;

        /// <summary>
        /// With this constructor there is no no callback, so declining only closes the dialog.
        /// </summary>
        public ELDStatusChangeConfirmation(ELDPlugin eldPlugin, Action yesAction)
        {
            context = (ServiceContainer.GetService<Application>() as CyritroApplication).ApplicationContext;
            viewManager = ServiceContainer.GetService<ViewManager>();

            this.eldPlugin = eldPlugin;

            this.yesAction = yesAction;
            this.noAction = null;
        }

        public ELDStatusChangeConfirmation(ELDPlugin eldPlugin, Action yesAction, Action noAction)
        {
            context = (ServiceContainer.GetService<Application>() as CyritroApplication).ApplicationContext;
            viewManager = ServiceContainer.GetService<ViewManager>();

            this.eldPlugin = eldPlugin;

            this.yesAction = yesAction;
            this.noAction = noAction;
        }

        /// <summary>
        /// Stores the driver and status, so the result handler and a re-shown dialog use the same
        /// values. The status text is built without a driver.
        /// </summary>
        public void Show(string driverId, StatusCode statusCode)
        {
            Context context = ServiceContainer.GetService<Application>().ApplicationContext;

            this.statusCode = statusCode;
            this.driverId = driverId;

            string message = string.Format(context.GetString(Resource.String.TheString_Message_ConfirmStatusChange),
                ELDHelper.GetStatusString(statusCode, null));

            // Only these two codes force a reason; for every other code an empty reason is
            // accepted.
            annotationRequired = (statusCode == StatusCode.UNASSIGNED_DRIVING_PERIOD_CHANGE
                                  || statusCode == StatusCode.UNASSIGNED_NON_DRIVING_PERIOD_CHANGE);
            isAnnotation =true;

            CommonDialog dlg = new CommonDialog("", new List<string>{
                    context.GetString(Resource.String.Evteza_TheString_No),
                    context.GetString(Resource.String.Evteza_TheString_Yes)
            }).AddContent(message, false, -1).
                AddEditorView("", context.GetString(Resource.String.Evteza_TheString_Reason), false, 0, null,
                        Android.Text.InputTypes.Null, null, false);

            dlg.AutoHideSeconds = DIALOG_TIMEOUT;
            dlg.ShowDialog(dialogResultHandler);
        }

        private void dialogResultHandler(DialogResult result)
        {
            // The pressed button is identified by its localized label, compared against the same
            // Yes resource the dialog was built with.
            if(result.ButtonResult == viewManager.Owner.GetString(Resource.String.Evteza_TheString_Yes))
            {
                // Example: the reason "abc" has length 3, so the toast appears with 4 filled into
                // its message and Show runs again with the same driver and status; no status
                // change happens for that attempt.
                if(annotationRequired && (string.IsNullOrEmpty(result.InputResult) || result.InputResult.Length < 4))
                {
                    string msg = string.Format(context.GetString(Resource.String.TheString_Annotation_Required), 4);
                    Toast.MakeText(context, msg, ToastLength.Short).Show();
                    Show(driverId, statusCode);
                    return;
                }

                string note = string.Empty;

                if(isAnnotation)
                {
                    note = result.InputResult;
                }
                // The status change is applied before the driver's LastActivity is set and before
                // yesAction runs.
                eldPlugin.ChangeStatus(driverId, statusCode, note, false, true, null);

                ELDDriverUser driver = ServiceContainer.GetService<IELDService>().GetDriver(driverId);
                // When no driver is found for the ID, only the timestamp update is skipped;
                // yesAction still runs.
                if(driver != null)
                    driver.LastActivity = Clock.UtcNow;

                if(yesAction != null)
                    yesAction();
            }
            // Handle No button press
            else
            {
                if(noAction != null)
                    noAction();
            }
        }

    }
}
