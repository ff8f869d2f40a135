/*
 * Asks whether to end a rest break early, showing the time left, and routes the answer. Yes
 * restores the driver's earlier status, stops the break timer and checks the driver's log summary
 * for a drive-time violation. Any other answer reopens ELDBreakTimerDialog with the same earlier
 * status. A change of the break-timer state also replaces this dialog with a new break-timer
 * dialog, and a change to moving stops the timer and closes this dialog. Show stores the driver,
 * the status and the localized button texts that the handlers compare against, so it must run
 * before any result arrives.
 */
using System;
using Evteza.Diagnostics;
using Evteza;
using Cyritro.Service.ELD;
using Cyritro.Views;
using Activity = Android.App.Activity;
using DialogResult = Cyritro.Views.DialogResult;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDShortOfRestTimeDialog
    {
        private Android.Content.Context context;
        private Cyritro.Presentation.ELD.ELDPlugin eldPlugin;
        private string driverId;
        BoolState EldMovingState;
        BoolState breakTimerState;

        /// <summary>
        /// These are overwritten with the localized yes and no texts in Show; the result handler
        /// compares the button text to yesString.
        /// </summary>
        private string yesString = "Y";
        private string noString = "N";
        /// <summary>
        /// Used when Show is given no other value; it is passed on to the status change and to a
        /// reopened break-timer dialog.
        /// </summary>
        private StatusCode _lastStatus = StatusCode.SleeperBerth;
        int TIMEOUT_IN_SECOND = 0;

        Cyritro.Views.CommonDialog dialog = null;

        public ELDShortOfRestTimeDialog(Cyritro.Presentation.ELD.ELDPlugin eldPlugin)
        {
            context = ((ServiceContainer.GetService<Android.App.Application>() as Cyritro.CyritroApplication)).ApplicationContext;
            this.eldPlugin = eldPlugin;

            EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            EldMovingState.StateChanged += VehicleMoveStateChanged;

            breakTimerState = StateService.This.Find<BoolState>("eld.break.timer.state");
            breakTimerState.StateChanged += HandleBreakTimerStateUpdate;
        }

        /// <summary>
        /// Any change of the break-timer state, whatever its value, closes this dialog and opens a
        /// break-timer dialog; that Show call passes no status, so the default SleeperBerth is
        /// used.
        /// </summary>
        void HandleBreakTimerStateUpdate(bool obj)
        {
            UIThreadRunnable.RunOnUiThread(() =>
            {
                dialog.Dismiss();
                ELDBreakTimerDialog breakTimerDialog = new ELDBreakTimerDialog(eldPlugin);
                breakTimerDialog.Show(driverId);

                // Unsubscribing inside the posted action stops later state changes from opening
                // more dialogs.
                breakTimerState.StateChanged -= HandleBreakTimerStateUpdate;
            });
        }

        public void Show(string timeLeft, string driverId, StatusCode lastStatus)
        {
            Android.Content.Context context = ((Android.Content.Context)ServiceContainer.GetService<Android.App.Application>()).ApplicationContext;
            this.driverId = driverId;
            _lastStatus = lastStatus;
            string titleString = null;
            string message = string.Format(context.GetString(Resource.String.EndRestBreakMsg), timeLeft);
            yesString = context.GetString(Resource.String.yes);
            noString = context.GetString(Resource.String.no);
            dialog = new Cyritro.Views.CommonDialog(titleString, new System.Collections.Generic.List<string> { noString, yesString }).AddContent(message);
            dialog.AutoHideSeconds = TIMEOUT_IN_SECOND;
            dialog.ShowDialog(dialogResultHandler);
        }


        private void VehicleMoveStateChanged(bool isMoving)
        {
            try
            {
                if (isMoving)
                {
                    UIThreadRunnable.RunOnUiThread(() =>
                    {
                        ServiceContainer.GetService<IELDService>().GetDriver(driverId).BreakTimer.Stop30minuteTimer();
                        dialog.Dismiss();
                    });
                }
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }
        private void dialogResultHandler(DialogResult result)
        {
            try
            {
                // This is removed first so that a state change after the answer does not open a
                // second break-timer dialog alongside the one below.
                breakTimerState.StateChanged -= HandleBreakTimerStateUpdate;
                if (result.ButtonResult == yesString)
                {
                    eldPlugin.ChangeStatus(driverId, _lastStatus, context.ApplicationContext.GetString(Resource.String.YellowForBreak), false, true);
                    ServiceContainer.GetService<IELDService>().GetDriver(driverId).BreakTimer.Stop30minuteTimer();
                    var driver = ServiceContainer.GetService<IELDService>().GetDriver(driverId);

                    if (driver.DriverInfo != null && driver.DriverInfo.LogSummary != null)
                    {
                        // Exempt drivers get EvaluateCalculate(false) instead of the violation
                        // check.
                        if (driver.IsExemptDriver)
                            driver.DriverInfo.LogSummary.EvaluateCalculate(false);
                        else
                        {
                            var currentTime = Clock.UtcNow;
                            if (driver.DriverInfo.LogSummary.IsDriveTimeInViolation(out currentTime, 0))
                            {
                                var violation = new Cyritro.Presentation.ELD.ELDDriveViolationDialog();
                                violation.ShowMessage();
                            }
                        }
                    }
                }
                else
                {
                    // Any button text other than yes, including an empty result, lands here.
                    ELDBreakTimerDialog breakTimerDialog = new ELDBreakTimerDialog(eldPlugin);
                    breakTimerDialog.Show(driverId, _lastStatus);
                }
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }
    }
}
