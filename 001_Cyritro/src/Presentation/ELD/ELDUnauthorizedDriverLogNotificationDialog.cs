/*
 * Wraps a Yes/No dialog that tells the user about driver logs that are not identified for one
 * driver ID. The constructor builds the dialog and subscribes to the "eld.moving_state" bool
 * state. If the vehicle starts moving while the dialog still exists and the ELD service's current
 * driver equals DriverId, the dialog is dismissed and dropped. Choosing Yes opens the plugin's
 * unauthorised driver logs for that driver, and any button result unsubscribes from the state.
 */
using Android.Content;
using Android.App;
using Evteza;
using Cyritro.Views;
using Context = Android.Content.Context;
using System.Collections.Generic;
using Cyritro.Service.ELD;


namespace Cyritro.Presentation.ELD
{
    public class ELDUnauthorizedDriverLogNotificationDialog
    {
        public ELDPlugin Plugin { get; private set; }

        public string DriverId { get; private set; }

        private CommonDialog dlg;
        private Context context;

        private BoolState eldMovingState;


        public ELDUnauthorizedDriverLogNotificationDialog(Context application, ELDPlugin plugin, string driverId)
        {
            Plugin = plugin;
            DriverId = driverId;
            context = (ServiceContainer.GetService<Application>()).ApplicationContext;
            eldMovingState = StateService.This.Find<BoolState>("eld.moving_state");
            eldMovingState.StateChanged += EldMovingState_StateChanged;

            dlg = new CommonDialog(context.GetString(Resource.String.notification_title_innDriverLog), new List<string>()
            {
                context.GetString(Resource.String.app_button_no_enterTrip), context.GetString(Resource.String.app_button_yes_enterTrip)
            }).AddContent(context.GetString(Resource.String.msg_driverLogNotIdentified), false);
        }

        void EldMovingState_StateChanged(bool moving)
        {
            // Because dlg is set to null after dismissal, later motion events do nothing.
            if (moving && dlg != null)
            {
                if (ServiceContainer.GetService<IELDService>().DriverID.Equals(DriverId))
                {
                    dlg.Dismiss();
                    dlg = null;
                }
            }
        }

        /// <summary>
        /// This must be called while dlg is still set, that is, before motion has dismissed it.
        /// </summary>
        public void Show()
        {
            dlg.ShowDialog(this.UnidentifiedLogNotificationResult);
        }

        private void UnidentifiedLogNotificationResult(DialogResult result)
        {
            // The chosen button is identified by comparing its label with the Yes string.
            if (result.ButtonResult.Equals(context.GetString(Resource.String.app_button_yes_enterTrip)))
            {
                Plugin.ShowUnauthorisedDriverLogs(DriverId);
            }
            if (eldMovingState != null)
                eldMovingState.StateChanged -= EldMovingState_StateChanged;
        }
    }


}
