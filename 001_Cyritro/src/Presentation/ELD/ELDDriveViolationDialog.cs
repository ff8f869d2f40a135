/*
 * Shows a red-titled warning dialog with a single OK button, plays a ringtone, and ties whether
 * the dialog may be closed to the shared boolean "eld.moving_state". The constructor looks up that
 * state and subscribes to it. ShowMessage builds the dialog, applies the current moving value at
 * once, and on close unsubscribes and returns to the home view.
 */
using System.Collections.Generic;
using Android.Graphics;
using Cyritro.Views;
using Evteza;

namespace Cyritro.Presentation.ELD
{
    public class ELDDriveViolationDialog
    {
        const int BlinkDelaySeconds = 30;
        CommonDialog dialog;
        /// <summary>
        /// Looked up by key in the constructor; its StateChanged handler stays attached until the
        /// dialog's close callback runs.
        /// </summary>
        BoolState movingState = null;

        public ELDDriveViolationDialog()
        {
            movingState = StateService.This.Find<BoolState>("eld.moving_state");

            movingState.StateChanged += OnMovingChanged;
        }

        void OnMovingChanged(bool isMoving)
        {
            // A state change that arrives before ShowMessage has built the dialog is ignored here;
            // ShowMessage then applies the current value itself.
            if (dialog == null) return;
            // The dialog can't be closed while moving and can be closed once stopped.
            dialog.AllowCloseDialog = ! isMoving;
        }

        public ELDDriveViolationDialog ShowMessage()
        {
            var context = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            var text = context.GetString(Resource.String.ratioWarning);
            var off = context.GetString(Resource.String.ok);
            var buttons = new List<string> { off };

            var warningText = context.GetString(Resource.String.cautionExceed);

            var backgroundColor = Color.Red;

            var title = context.GetString(Resource.String.hme);
            var allowCloseDialog = context.GetString(Resource.String.allowCloseDialogMessage);

            var dialogToast = new DialogToast()
            { Text = allowCloseDialog, Title = title };

            dialog = new CommonDialog(text, buttons)
                .AddContent(warningText, false)
                .SetTitleBarBackground(backgroundColor);

            dialog.BlinkDelaySeconds = BlinkDelaySeconds;
            // The toast built above carries the allowCloseDialogMessage text under the hme title.
            dialog.AllowCloseDialogReason = dialogToast;

            // No event fires for the value the state already holds, so it is applied directly
            // right after the dialog exists.
            OnMovingChanged(movingState.Value);

            dialog.ShowDialog(r =>
            {
                // Unsubscribing on close means later moving changes no longer reach this dialog.
                movingState.StateChanged -= OnMovingChanged;
                var vm = ServiceContainer.GetService<Cyritro.Views.ViewManager>();
                vm?.ShowHome();
            });

            Cyritro.Ringtone2.This.Play();

            return this;
        }
    }
}
