using System;
using System.Collections.Generic;
using System.Globalization;
using Cyritro.Data;
using Evteza;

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

        public void OnConcludeDvir()
        {
            var action = PostDvirLogoutAction;
            PostDvirLogoutAction = null;
            if (action != null)
                action();
        }
    }
}
