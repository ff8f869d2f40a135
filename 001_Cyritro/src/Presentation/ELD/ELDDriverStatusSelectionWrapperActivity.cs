/*
 * Hosts the driver status selection dialog inside a translucent single-instance activity. OnCreate
 * picks the driver id and shows the dialog. When the dialog is dismissed, it is disposed and the
 * activity finishes.
 */
using Android.App;
using Android.Content;
using Cyritro.Service.ELD;
using Evteza;
using System;

namespace Cyritro.Presentation.ELD
{
    [Activity(Label = "ELDDriverStatusSelectionDialog", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance, Theme = "@style/Theme.Dialog.NoTitleTransluscent")]
    public class ELDDriverStatusSelectionWrapperActivity : Activity
    {
        private ELDDriverStatusSelectionDialog dialog = null;
        private string driverId = null;

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The "parCoDriverID" extra takes precedence. When that extra is absent, the status is
            // shown for the service's current DriverID.
            driverId = (Intent.GetStringExtra("parCoDriverID")) ?? ServiceContainer.GetService<IELDService>().DriverID;

            dialog = new ELDDriverStatusSelectionDialog(this, driverId);
            dialog.Window.SetGravity(Android.Views.GravityFlags.Center);
            dialog.Show();
            dialog.DismissEvent += dialog_DismissEvent;
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Unhooks the handler before disposing so that the dialog cannot raise it again. Finish is
        /// skipped when the activity is already finishing.
        /// </summary>
        void dialog_DismissEvent(object sender, System.EventArgs e)
        {
            if (dialog != null)
            {
                dialog.DismissEvent -= dialog_DismissEvent;
                dialog.Dispose();
                dialog = null;
            }

            if (!IsFinishing)
                Finish();
        }
    }
}
