/*
 * Registers the five DVIR screens with the view manager and adds a DVIR item to the main menu, all
 * in the constructor. CreateView maps each DVIR view id to a new fragment and returns null for any
 * other id. The class overrides two hooks of its base plugin. ShowLogInFirst shows a
 * non-cancelable alert. OnDvirEnabled sends a broadcast after the base handling.
 */
using Android.Content;
using Android.OS;
using Cyritro.Views;
using Android.Widget;
using System;
using Android.App;
using Cyritro.UI.Extensions;
using Android.Support.V4.App;
using Android.Util;
using Evteza;

namespace Cyritro.Presentation.DVIR
{
    public class DvirPlugin : DvirBasePlugin
    {
        private const string TAG = "DvirPlugin";
        protected ViewManager viewManager;

        public DvirPlugin() 
        {
            viewManager = ServiceContainer.GetService<ViewManager>();
            // CreateView is registered both through AddViewFactory and through direct Add calls
            // for each DVIR view id below.
            AddViewFactory<IBaseView>(viewManager, viewManager.Add, CreateView);

            viewManager.Add(MainMenu.DVIR_INSPECTION_REPORT_LIST_VIEW, CreateView);
            viewManager.Add(MainMenu.DVIR_NEW_INSPECTION_REPORT_LIST_VIEW, CreateView);
            viewManager.Add(MainMenu.DVIR_REMARKS, CreateView);
            viewManager.Add(MainMenu.DVIR_CONFIRMATION, CreateView);
            viewManager.Add(MainMenu.DVIR_REVIEW, CreateView);

            dvirButton = mainMenu.AddItem(MainMenu.DVIR_CATEGORY, Resource.String.dvir, Resource.Drawable.mainmenu_dvir, null);
        }

        private IBaseView CreateView(int viewId)
        {
            BaseFragment result = null;
            switch (viewId)
            {
                case MainMenu.DVIR_INSPECTION_REPORT_LIST_VIEW:
                    result = new DVIRInspectionReportsList();
                    break;
                case MainMenu.DVIR_NEW_INSPECTION_REPORT_LIST_VIEW:
                    // The new-report screen always starts with two empty strings.
                    result = new DVIRNewInspectionReport(string.Empty, string.Empty);
                    break;
                case MainMenu.DVIR_REMARKS:
                    result = new DVIRRemarks();
                    break;
                case MainMenu.DVIR_CONFIRMATION:
                    result = new DVIRConfirmation();
                    break;
                case MainMenu.DVIR_REVIEW:
                    result = new DVIRReview();
                    break;
            }

            return result;
        }

        protected override void ShowLogInFirst()
        {
            // The OK button has a null listener, so tapping it only dismisses the dialog. Back and
            // outside taps cannot dismiss it because it is not cancelable.
            var alert = new AlertDialog.Builder(viewManager.Owner).SetTitle(Resource.String.dvir_akk_label)
                .SetMessage(Resource.String.dvir_akk_message)
                .SetCancelable(false)
                .SetPositiveButton(Resource.String.ok, (EventHandler<DialogClickEventArgs>)null).Create();
                alert.Show();
        }

        protected override void OnDvirEnabled(Evteza.BoolState state)
        {
            base.OnDvirEnabled(state);
            // After the base handling, a broadcast with this action string is sent through the
            // application object taken from the service container.
            var engine = ServiceContainer.GetService<Android.App.Application>() as CyritroApplication;
            engine.SendBroadcast("notify.adapter.data.changed");
        }
        
    }
}
