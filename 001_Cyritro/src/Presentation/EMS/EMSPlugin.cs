/*
 * Wires the EMS feature into the app. The constructor registers five EMS view ids with the shared
 * ViewManager, and one factory serves all of them. Start builds the EmsController and the
 * DcuService, then publishes the controller through ServiceContainer, where the diagnostic screen
 * fetches it. After that, two shared states drive the UI: the ems.enabled flag adds or removes the
 * main-menu EMS entry on the UI thread, and each ems.threshold_exceed value launches the alert
 * popup with that value as ICON_ID. Stop saves the controller settings, so Start must have run
 * before it.
 */
using Android.Content;

using Cyritro.MNav.Setup;
using Cyritro.UI;
using Cyritro.UI.Extensions;
using Cyritro.Views;

using Evteza;
using Evteza.Diagnostics;
using Evteza.RunTime;


using System;
using Cyritro.MNav.EMS;
using Cyritro.Theme;
using Android.App;

namespace Cyritro.Presentation.EMS
{
    public class EMSPlugin : CyritroPlugin
    {
        protected MenuItem emsButton;
        private readonly ViewManager viewManager;
        protected CyritroApplication application;
        private BoolState emsActivationState;
        private IntState emsThresholdExceedId;

        /// <summary>
        /// Created in Start rather than in the constructor, so this field and the DcuService
        /// property stay null until Start has run.
        /// </summary>
        private DcuService dcuService;
        private EmsController emsController;

        public DcuService DcuService {
            get {
                return dcuService;
            }
        }

        public EmsController EmsController
        {
            get
            {
                return emsController;
            }
        }

        /// <summary>
        /// The name passed to base is the key the settings fragment passes to FindPlugin to reach
        /// this instance.
        /// </summary>
        public EMSPlugin() : base("EMS")
        {
            Logger.Debug("EMSPlugin", "EMSPlugin():");
            viewManager = ServiceContainer.GetService<ViewManager>();

            // Every id goes to the same CreateView factory, which switches on the id. An id added
            // here also needs a case there, or the factory returns null for it.
            viewManager.Add((int)EmsViewIds.EMSDashboardId, CreateView);
            viewManager.Add((int)EmsViewIds.SettingsId, CreateView);
            viewManager.Add((int)EmsViewIds.EmsDiagnosticId, CreateView);
            viewManager.Add((int)EmsViewIds.TripReportId, CreateView);
            viewManager.Add((int)EmsViewIds.DashboardLayoutId, CreateView);
        }

        public override void Start()
        {
            Logger.Debug("EMSPlugin", "Start():");
            application = ServiceContainer.GetService<Application>() as CyritroApplication;
            
            emsActivationState = StateService.This.Find<BoolState>("ems.enabled");
            emsActivationState.StateChanged += EmsActivationSetupChangedEventHandler;

            emsThresholdExceedId = StateService.This.Find<IntState>("ems.threshold_exceed");
            emsThresholdExceedId.StateChanged += ThreshholdExceededMessageEventHandler;

            // DcuService takes the controller, so the controller is built first. Registering it in
            // ServiceContainer lets code with no plugin reference, such as EmsDiagnostic, get the
            // same instance.
            emsController = new EmsController(Android.App.Application.Context);
            dcuService = new DcuService(Android.App.Application.Context, emsController);
            ServiceContainer.AddService<EmsController>(emsController);
            
        }

        public override void Stop()
        {
            emsController.saveSettings();
        }

        /// <summary>
        /// Starting an activity from the application context instead of an activity needs the
        /// NewTask flag. The popup is single-task, so later events reach its OnNewIntent instead of
        /// stacking new copies.
        /// </summary>
        void ThreshholdExceededMessageEventHandler(int IcondId)
        {
            Intent popIntent = new Intent(Android.App.Application.Context, typeof(EmsPopupActivity));
            popIntent.AddFlags(ActivityFlags.NewTask);
            popIntent.PutExtra("ICON_ID", IcondId);
            Android.App.Application.Context.StartActivity(popIntent);
        }


        /// <summary>
        /// Menu changes are posted to the UI thread because they touch views. True adds the EMS
        /// entry; false removes the entry held in emsButton.
        /// </summary>
        private void EmsActivationSetupChangedEventHandler(bool isVisible)
        {
            Logger.Debug("EMSPlugin", "EmsActivationSetupChangedEventHandler():" + isVisible);
            if (isVisible)

                UIThreadRunnable.RunOnUiThread(delegate () {
                    CreateEmsButton();
                });

            else

                UIThreadRunnable.RunOnUiThread(delegate () {
                    RemoveEmsButton(emsButton);
                });

            application.SendBroadcast("notify.adapter.data.changed");

        }

        /// <summary>
        /// Keeps the new item in emsButton so that RemoveEmsButton can later take it off the menu.
        /// Clicking the item opens the EMS dashboard view.
        /// </summary>
        protected void CreateEmsButton()
        {
            emsButton = mainMenu.AddItem(ItemId.Ems, Resource.String.EMS, Resource.Drawable.ems_icon);
            emsButton.Click = delegate (int arg1, Object arg2) {
                viewManager.ShowView((int)EmsViewIds.EMSDashboardId, null);
            };
            mainMenu.Update(emsButton);
        }

        protected void RemoveEmsButton(MenuItem button)
        {
            if (button != null)
            {
                mainMenu.Menu.Remove(button);
                button.Click = null;
                button = null;
            }
        }

        /// <summary>
        /// Factory for the ids registered in the constructor. Any other id returns null.
        /// </summary>
        private IBaseView CreateView(int viewId)
        {
            switch (viewId)
            {
                case ( (int)EmsViewIds.EMSDashboardId ):
                    return new EMSDashboardFragment();

                case ((int)EmsViewIds.SettingsId):
                    return new EMSSettingsFragment();

                case ((int)EmsViewIds.TripReportId):
                    return new EMSTripReportFragment();

                case ((int)EmsViewIds.DashboardLayoutId):
                    return new EMSDashboardLayoutFragment();

                case ((int)EmsViewIds.EmsDiagnosticId):
                    return new EmsDiagnostic();

                default:
                    return null;
            }
        }

    }
}
