/*
 * Asks a driver to confirm logging off and picks the duty status to record first. Show builds a
 * yes/no dialog with a dropdown of statuses, and GetSpinnerItems also sets the default choice, so
 * Show must run before the result handler. On yes, the handler maps the dropdown text to a status.
 * setDutyStatus then sends a status change only when that status differs from the driver's current
 * one, logs the driver out and refreshes the dashboard, after which the after-OK callback runs. A
 * no or empty answer runs only the cancel callback.
 */
using Cyritro.Presentation.ELD;
using Cyritro.Service;
using Cyritro.Service.ELD;
using Cyritro.Service.ELD.Data;
using Cyritro.Views;
using Evteza;
using System;
using System.Collections.Generic;
using Format = Java.Lang.Object;
using Activity = Android.App.Activity;
using DialogResult = Cyritro.Views.DialogResult;

namespace Cyritro.Presentation.ELDDriver
{
    public class ELDDriverLogoffDialog
    {

        protected ELDDriverUser driver;
        protected ELDPlugin eldPlugin;
        protected IELDService eldService;
        protected const int TIMEOUT_SECONDS = 3;
        private Action afterOKAction = null;
        private Action cancelAction = null;
        /// <summary>
        /// When true, the dropdown offers only Off Duty.
        /// </summary>
        private bool autoOffDuty;
        public Action AfterOKAction
        {
            get { return afterOKAction; }
            set { afterOKAction = value; }
        }

        public Action CancelAction
        {
            get { return cancelAction; }
            set { cancelAction = value; }
        }

        public ELDDriverLogoffDialog(string driverID, ELDPlugin plugin, bool autoOffDuty)
        {
            eldPlugin = plugin;
            eldService = ServiceContainer.GetService<IELDService>();
            driver = eldService.GetDriver(driverID);
            afterOKAction = null;
            cancelAction = null;
            this.autoOffDuty = autoOffDuty;
        }

        public void Show()
        {
            Android.Content.Context context = ServiceContainer.GetService<Android.App.Application>().ApplicationContext;
            string message = string.Format(context.GetString(Resource.String.Logoff_Question));
            string buttonString = context.GetString(Resource.String.no);
            string acceptString = context.GetString(Resource.String.yes);
            CommonDialog dialog = new CommonDialog(message, new List<string> { buttonString, acceptString }).AddDropdownMenu(GetSpinnerItems());
            dialog.ShowDialog(dialogResultHandler);
        }

        private void dialogResultHandler(DialogResult result)
        {
            // An empty button result counts as cancel, the same as the localized no text.
            if (result.ButtonResult == ServiceContainer.GetService<Android.App.Application>().ApplicationContext.GetString(Resource.String.no) || string.IsNullOrEmpty(result.ButtonResult))
            {
                cancelAction?.Invoke();
            }
            if (result.ButtonResult == ServiceContainer.GetService<Android.App.Application>().ApplicationContext.GetString(Resource.String.yes))
            {
                // Dropdown text is matched against the same status strings used to fill the
                // dropdown; if neither matches, dutyStatus keeps the Off Duty default set in
                // GetSpinnerItems.
                if (result.DropdownResult == Misc.ELDHelper.GetStatusString(StatusCode.OffDuty))
                {
                    dutyStatus = new StatusValue(StatusCode.OffDuty, Misc.ELDHelper.GetStatusString(StatusCode.OffDuty));
                }
                if (result.DropdownResult == Misc.ELDHelper.GetStatusString(StatusCode.SleeperBerth))
                {
                    dutyStatus = new StatusValue(StatusCode.SleeperBerth, Misc.ELDHelper.GetStatusString(StatusCode.SleeperBerth));
                }
                setDutyStatus();
                afterOKAction?.Invoke();
            }
        }

        /// <summary>
        /// Pairs a status code with its display text, and ToString yields that text.
        /// </summary>
        private class StatusValue : Format
        {
            public StatusCode Status { get; private set; }
            public string Text { get; private set; }

            public StatusValue(StatusCode status, string text)
            {
                this.Status = status;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        private StatusValue dutyStatus;

        private List<string> GetSpinnerItems()
        {
            // This is reset to Off Duty each time the dialog is built, so a previous choice never
            // carries over.
            dutyStatus = new StatusValue(StatusCode.OffDuty, Misc.ELDHelper.GetStatusString(StatusCode.OffDuty));
            if (!autoOffDuty)
            {
                return new List<string> { Misc.ELDHelper.GetStatusString(StatusCode.OffDuty), Misc.ELDHelper.GetStatusString(StatusCode.SleeperBerth) };
            }
            else
            {
                return new List<string> { Misc.ELDHelper.GetStatusString(StatusCode.OffDuty) };
            }
        }

        private void setDutyStatus()
        {
            // Example: a driver already Off Duty who chooses Off Duty skips the update call and
            // goes straight to logout; choosing Sleeper Berth sends the change and also updates
            // the local driver object.
            if (driver.Status != dutyStatus.Status)
            {
                (eldService as ELDService).UpdateDutyStatus(driver.DriverID, driver.Password, dutyStatus.Status, "");
                driver.Status = dutyStatus.Status;
            }
            // Logout comes after the status update, so the chosen status is set before
            // ProcessLogout runs for the same driver ID and password.
            eldService.ProcessLogout(driver.DriverID, driver.Password);
            eldPlugin.RefreshDriverDashboard();
        }
    }
}
