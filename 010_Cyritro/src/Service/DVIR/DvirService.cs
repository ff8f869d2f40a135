using System;
using System.Collections.Generic;
using System.Globalization;
using Cyritro.Data;
using Cyritro.Service.DVIR.Diatoms;
using Evteza;
using Evteza.Text;
using Evteza.Text.Smdp;
using Newtonsoft.Json;

namespace Cyritro.Service.DVIR
{
    /// <summary>
    /// Inspection reports (DVIR) and their updates, kept in the reports tables under the unit's
    /// current AVL id.
    /// </summary>
    public class DvirService
    {
        /// <summary>
        /// Date format of the report bodies.
        /// </summary>
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static readonly DvirService This = new DvirService();

        public StringState AvlIdState { get; private set; }

        /// <summary>
        /// Run once when the inspection the logoff waits for is concluded.
        /// </summary>
        public Action PostDvirLogoutAction { get; set; }

        /// <summary>
        /// On while the unit's configuration has the DVIR feature on.
        /// </summary>
        public bool Enabled
        {
            get { return StateService.This.Find<IntState>(RT.Trigger.DiagConfigStateDvir).Value > 0; }
        }

        /// <summary>
        /// PIN of the logged-in driver; empty while no one is logged in.
        /// </summary>
        public string DriverId
        {
            get { return StateService.This.Find<BoolState>("login").Value ? StateService.This.Find<StringState>("driver.pin").Value : ""; }
        }

        /// <summary>
        /// A mechanic resolves reports rather than creating them.
        /// </summary>
        public bool DriverIsMechanic { get; set; }

        private DvirService()
        {
            AvlIdState = StateService.This.Find<StringState>("avlid.state");
        }

        /// <summary>
        /// Reads a body date as UTC; text in another form gives DateTime.MinValue.
        /// </summary>
        public static DateTime ParseDate(string date)
        {
            DateTime d;
            if (DateTime.TryParseExact(date, DateFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d))
                return d;
            return DateTime.MinValue;
        }

        DVIRInspectionReportsTable Reports
        {
            get { return ServiceContainer.GetService<DVIRInspectionReportsTable>(); }
        }

        DVIRInspectionReportUpdatesTable Updates
        {
            get { return ServiceContainer.GetService<DVIRInspectionReportUpdatesTable>(); }
        }

        public void SaveDvirReport(DVIRInspectionReportItem item)
        {
            Reports.Save(item);
        }

        public void SaveDvirReportUpdate(DVIRInspectionReportUpdateItem item)
        {
            Updates.Save(item);
        }

        public List<DVIRInspectionReportItem> GetDvirReportsForAVLID()
        {
            return Reports.GetDvirReportsForAVLID(AvlIdState.Value);
        }

        public DVIRInspectionReportItem GetDvirReportByReportId(string reportId)
        {
            return Reports.GetDvirReportByReportId(reportId);
        }

        public List<DVIRInspectionReportUpdateItem> GetDvirReportUpdatesByReportId(string reportId)
        {
            return Updates.GetDvirReportUpdatesByReportId(reportId);
        }

        /// <summary>
        /// Sends a new report to the server, followed by its first update.
        /// </summary>
        public void SendInspection(SubmitInspectionBody report, ReportUpdateBody update)
        {
            Send("Bq", report);
            SendInspectionUpdate(update);
        }

        public void SendInspectionUpdate(ReportUpdateBody update)
        {
            Send("BqU", update);
        }

        static void Send(string messageType, object body)
        {
            SmdpBroker.ToServer(messageType, 1).Format(MessageHelper.Escape(JsonConvert.SerializeObject(body))).Send();
        }

        public void OnConcludeDvir()
        {
            var action = PostDvirLogoutAction;
            PostDvirLogoutAction = null;
            if (action != null)
                action();
        }
    }
}
