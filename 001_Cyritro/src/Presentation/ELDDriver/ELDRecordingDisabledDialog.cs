/*
 * Watches three connectivity states and raises a lost-connection dialog at most once per outage
 * while the ignition or engine power state is on. Each connectivity change recomputes a combined
 * flag through the IsConnected setter, which acts only on transitions. A drop is evaluated at
 * once, or, while the plugin's IsBtOrBleAndConnecting check is true, after a scheduled task; a
 * restore cancels that task and is evaluated immediately. Evaluation either shows the dialog and
 * sets HasPreviouslyLostConnection, or on reconnection dismisses the dialog and clears the flag.
 * Choosing Off Duty in the dialog opens the driver logoff view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Cyritro;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Evteza;
using Evteza.Diagnostics;
using Cyritro.Service;
using Cyritro.Presentation;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDRecordingDisabledDialog
    {
        private Context context;
        private ViewManager viewManager;
        private Cyritro.Presentation.ELD.ELDPlugin eldPlugin;
        private string driverId;
        public readonly BoolState dockConnectivity;
        public readonly BoolState qubeConnectivityState;
        public readonly BoolState emsConnectivityMonitor;
        private BoolState dcuConnectionState;
        private BoolState EldMovingState;
        private Cyritro.Views.CommonDialog dialog;
        private const string TAG = "ELDRecordingDisabledDialog";
        private int dockMode;
        private const int DOCK_STATE = 1;
        private CyritroApplication application;
        private BoolState IgnState;
        private BoolState EmsIgnState;
        /// <summary>
        /// This starts false, so if every source begins disconnected no transition happens, and no
        /// dialog appears until a connection has first been seen.
        /// </summary>
        private bool isConnected = false;
        /// <summary>
        /// Gates Show so that one outage raises the dialog at most once; it is set true when the
        /// dialog is shown and cleared on reconnection.
        /// </summary>
        private bool hasPreviouslyLostConnection;
        public bool HasPreviouslyLostConnection
        {
            get { return hasPreviouslyLostConnection; }
            set { 
                
                   hasPreviouslyLostConnection = value;    
            }
        }
        private ScheduleTask timeoutTask;

        public ELDRecordingDisabledDialog(Cyritro.Presentation.ELD.ELDPlugin eldPlugin)
        {
            viewManager = ServiceContainer.GetService<ViewManager>();
            this.eldPlugin = eldPlugin;
            dockConnectivity = StateService.This.Find<BoolState>("dock.connectivity");
            dockConnectivity.StateChanged += ConnectionStateChangedHandler;
            qubeConnectivityState = StateService.This.Find<BoolState>("qube.connectivity");
            qubeConnectivityState.StateChanged += ConnectionStateChangedHandler;
            emsConnectivityMonitor = StateService.This.Find<BoolState>("ems.connectivity");
            emsConnectivityMonitor.StateChanged += ConnectionStateChangedHandler;
            application = ServiceContainer.GetService<Application>() as CyritroApplication;
            context = application.ApplicationContext;
        }
        public void Show()
        {
            IELDService eldService = ServiceContainer.GetService<IELDService>();
            // With no driver ID nothing is shown, yet the caller still marks the connection as
            // previously lost.
            if( !string.IsNullOrEmpty(eldService.DriverID)  )
            {
                Context context = ServiceContainer.GetService<Application>().ApplicationContext;

                string message =context.GetString (Resource.String.LostConnection);
                string acceptString = context.GetString(Resource.String.OK);
                string offDutyString = context.GetString(Resource.String.Off_Duty);
                List<string> buttons = new List<string> { acceptString, offDutyString };
                dialog = new CommonDialog(string.Empty, buttons).AddContent(message);
                dialog.ShowDialog(OnEldLostConnectionDialogResultHandler);

               
            }
        }

        private void OnEldLostConnectionDialogResultHandler(Cyritro.Views.DialogResult result)
        {
            bool isOffDutyPressed = result.ButtonResult == ServiceContainer.GetService<Application>().ApplicationContext.GetString(Resource.String.Off_Duty);

            // Any result other than Off Duty leaves the dialog field set, so a later reconnection
            // still calls Dismiss on it.
            if (isOffDutyPressed)
            {
                viewManager.ShowView(AppViewId.ELD_DRIVER_LOGOFF);
                dialog = null;
            }
        }
        private bool IsConnected
        {
            get { return isConnected; }
            set
            {
                // Repeated values are ignored, so only a change between connected and disconnected
                // reaches the evaluation.
                if (isConnected == value)
                    return;

                isConnected = value;
                if (!value)
                {
                    if (eldPlugin.IsBtOrBleAndConnecting())
                    {
                        // The delay argument is 60. When the task fires it reads the isConnected
                        // field rather than the value at scheduling time, and a reconnection in
                        // between stops the task first.
                        timeoutTask = ServiceContainer.GetService<IScheduleTaskService>().AddTask(60, s =>
                        {
                            UIThreadRunnable.RunOnUiThread(() => EvaluateConnectionStateChanged(isConnected));
                        });
                    }
                    else
                    {
                        EvaluateConnectionStateChanged(isConnected);
                    }
                }
                else
                {
                    if (timeoutTask != null)
                    {
                        timeoutTask.Stop();
                        timeoutTask = null;
                    }
                    EvaluateConnectionStateChanged(isConnected);
                }
            }
        }
        private void ConnectionStateChangedHandler(bool isConnected)
        {
            // All three sources must report true; for example, dock and qube up with ems down
            // yields false.
            IsConnected = dockConnectivity.Value && qubeConnectivityState.Value && emsConnectivityMonitor.Value;
        }
        private void EvaluateConnectionStateChanged(bool isConnected)
        {
            IgnState = StateService.This.Find<BoolState>("ignition");
            EmsIgnState = StateService.This.Find<BoolState>("eld.power_engine_state");
            Logger.Debug(TAG, "LossConnectionStateChangedHandler " + isConnected + " IgnState = " + IgnState.Value);
            // Either ignition state is enough; with both off, a drop shows nothing and leaves the
            // flag unset.
            if (!isConnected && (IgnState.Value || EmsIgnState.Value) && !HasPreviouslyLostConnection)
            {
                Show();
                HasPreviouslyLostConnection = true;
            }
            else if (isConnected)
            {
                DismissDialog();
                if (HasPreviouslyLostConnection)
                {
                    HasPreviouslyLostConnection = false;
                }
            }
        }
        /// <summary>
        /// Does nothing when no dialog is open, and drops the reference after dismissing.
        /// </summary>
        private void DismissDialog()
        {
            if (dialog != null)
            {
                dialog.Dismiss();
                dialog = null;
            }
        }
    }
}
