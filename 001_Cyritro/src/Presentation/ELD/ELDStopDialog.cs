/*
 * Shows an OK-only logout safety warning with a red, blinking title bar that cannot be closed
 * while the vehicle is moving. ShowMessage creates the dialog and marks it as moving straight
 * away. The caller must later call IsMoving(false) before the driver can close it, and calls to
 * IsMoving before ShowMessage only log. When the dialog returns, the stopwatch stops, Completed
 * becomes true and the action given to ShowMessage runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Content;
using Android.App;
using Cyritro.Views;
using Android.OS;
using Evteza;
using Evteza.Diagnostics;
using Android.Graphics;

namespace Cyritro.Presentation.ELD
{
    public class ELDStopDialog
    {   
        private Stopwatch stopWatch;
        private CommonDialog dialog;
        private const int BLINK_DELAY_SECONDS = 3;

        public bool Completed { get; set; }
        private const int UNAUTHORIZED_DRIVE_TIME = 60000;
        private const string TAG = "ELDStopDialog";

        public ELDStopDialog() {            
            stopWatch = new Stopwatch();
        }

        /// <summary>
        /// While the vehicle is moving, closing is refused and the stationary-vehicle toast is
        /// given as the reason; once it stops, closing is allowed again.
        /// </summary>
        public void IsMoving(bool isMoving)
        {

            if (dialog != null)
            {
                if (isMoving)
                {
                    Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
                    this.dialog.AllowCloseDialog = false;
                    this.dialog.AllowCloseDialogReason = new DialogToast { Text = appContext.GetString(Resource.String.vehicle_must_be_stationary), Title = appContext.GetString(Resource.String.string_Stop) };
                }
                else
                {
                    this.dialog.AllowCloseDialog = true;
                }
            }
            else
            {
                Logger.Debug(TAG, "dialog is null!! isMoving = " + isMoving.ToString());
            }
        }

        /// <summary>
        /// Callback run once the dialog is dismissed; when it is null, nothing runs.
        /// </summary>
        private Action logInAction;
        public void ShowMessage(Action action) {

            logInAction = action;

            Context appContext = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            string title = appContext.GetString(Resource.String.eld_logout_title);
            string warningText = appContext.GetString(Resource.String.log_out_safetymsg);

            this.dialog = new CommonDialog(title, new System.Collections.Generic.List<string> { appContext.GetString(Resource.String.OK) })
                                                                                                           .AddContent(warningText, false)
                                                                                                           .SetTitleBarBackground(Color.Red);

            this.dialog.BlinkDelaySeconds = BLINK_DELAY_SECONDS;   

            // Locks the dialog before it is shown, so it starts out non-closable.
            IsMoving(true);
            this.dialog.ShowDialog(dialogResultHandler);

            this.stopWatch.Start();
            // Completed stays false until dialogResultHandler runs.
            Completed = false;
        }

        private void dialogResultHandler(DialogResult result)
        {
            this.stopWatch.Stop();
            Completed = true;

            if (logInAction != null) logInAction();
        }


    }
}
