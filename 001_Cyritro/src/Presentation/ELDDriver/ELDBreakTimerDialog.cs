/*
 * Shows the break-timer dialog, which counts down the driver's remaining rest break and, once a
 * result comes back, decides whether the driver returns to the status held before the break. The
 * constructor fills in the text from the break timer and registers the dialog on the plugin. It
 * also subscribes to the per-second timer state and to the vehicle moving state; Dismiss releases
 * both subscriptions and the plugin reference. Show records the driver and the prior status that
 * the result handler uses later. If the break is still running when the result arrives, control
 * passes to ELDShortOfRestTimeDialog, which can open a new instance of this dialog.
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
    public class ELDBreakTimerDialog : CommonDialog
    {
        private Android.Content.Context context;
        private ViewManager viewManager;
        private Cyritro.Presentation.ELD.ELDPlugin eldPlugin;
        private string driverId;
        protected IELDService eldService;
        private StringState breakTimeLeft;
        private BoolState EldMovingState;
        /// <summary>
        /// This is the status restored when the break ends; it stays SleeperBerth unless Show is
        /// given another value.
        /// </summary>
        private StatusCode _lastStatus = StatusCode.SleeperBerth;

        public ELDBreakTimerDialog(Cyritro.Presentation.ELD.ELDPlugin eldPlugin) : base(((Android.Content.Context)ServiceContainer.GetService<Android.App.Application>()).ApplicationContext.GetString(Resource.String.PCBreak))
        {
            this.context = ((Android.Content.Context)ServiceContainer.GetService<Android.App.Application>()).ApplicationContext;
            viewManager = ServiceContainer.GetService<ViewManager>();
            this.eldPlugin = eldPlugin;
            // The first text is the remaining break as two-digit minutes and seconds, so 4 minutes
            // 7 seconds shows as 04:07; later text comes from the timer state instead.
            AddContent(string.Format(((Android.Content.Context)ServiceContainer.GetService<Android.App.Application>()).ApplicationContext.GetString(Resource.String.TimeRemainning), ServiceContainer.GetService<IELDService>().GetDriver().BreakTimer.getRemainingRestBreakInMinutes().ToString("mm':'ss")));
            eldPlugin.BreakTimerDialog = this;

            breakTimeLeft = StateService.This.Find<StringState>("eld.break.timer.seconds");
            breakTimeLeft.StateChanged += HandleBreakTimerInSecondsUpdate;

            EldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            EldMovingState.StateChanged += VehicleMoveStateChanged;
        }

        void HandleBreakTimerInSecondsUpdate(string timer)
        {
            string dialogText = string.Format(context.GetString(Resource.String.TimeRemainning), (timer));
            // The content update is posted to the UI thread rather than run on the thread that
            // raised the state change.
            UIThreadRunnable.RunOnUiThread(()=> UpdateContent(dialogText));
        }

        public void Show(string driverId, StatusCode lastStatus = StatusCode.SleeperBerth)
        {
            _lastStatus = lastStatus;
            this.driverId = driverId;
            ShowDialog(dialogResultHandler);                
        }

        private void VehicleMoveStateChanged(bool isMoving)
        {
            try
            {
                // Only a change to moving acts; when the vehicle stops, the dialog stays open.
                if(isMoving)
                    UIThreadRunnable.RunOnUiThread(() => HandleVehicleMoving());
            }
            catch (Exception e)
            {
                Logger.Error(this, e);
            }
        }
        private void HandleVehicleMoving()
        {
            ServiceContainer.GetService<IELDService>().GetDriver(driverId).BreakTimer.Stop30minuteTimer();
            Dismiss();
        }
        private void dialogResultHandler(DialogResult result)
        {
            // The rest-break check and the remaining time come from the driver returned by
            // GetDriver() with no argument, while the status change and the timer stop use the
            // stored driverId.
            if (ServiceContainer.GetService<IELDService>().GetDriver().BreakTimer.IsInRestBreak()) { 
                ELDShortOfRestTimeDialog shortOfRestBreakDialog = new ELDShortOfRestTimeDialog(eldPlugin);
                shortOfRestBreakDialog.Show(ServiceContainer.GetService<IELDService>().GetDriver().BreakTimer.getRemainingRestBreakInMinutes().ToString("mm':'ss"), driverId, _lastStatus);
            }    
            else{
				eldPlugin.ChangeStatus(driverId, _lastStatus, context.GetString(Resource.String.YellowForBreak), false, true);
                ServiceContainer.GetService<IELDService>().GetDriver(driverId).BreakTimer.Stop30minuteTimer();
            }              
        }
        public override void Dismiss()
        {
            base.Dismiss();
            // The timer and moving-state subscriptions are removed when the dialog closes.
            breakTimeLeft.StateChanged -= HandleBreakTimerInSecondsUpdate;
            EldMovingState.StateChanged -= VehicleMoveStateChanged;
            if (eldPlugin != null && eldPlugin.BreakTimerDialog != null)
                eldPlugin.BreakTimerDialog = null;

        }
    }
}
