/*
 * Carries one update to a DVIR inspection report: who made it, when, which report it belongs to,
 * comments, a status and an update kind. It can be filled from an incoming request body, copied
 * from an existing report item with a new status and update kind, or read back from a database
 * row. Only the row constructor sets ID.
 */
using Cyritro.Service.DVIR.Diatoms;
using System;
using System.Data.Common;
using System.Data.SQLite;

namespace Cyritro.Service.DVIR
{
    public class DVIRInspectionReportUpdateItem
    {
        /// <summary>
        /// Leaves every property at its default, so ID is 0 and Date is DateTime.MinValue until the
        /// caller fills them.
        /// </summary>
        public DVIRInspectionReportUpdateItem()
        {
        }


        public DVIRInspectionReportUpdateItem(ReportUpdateBody body)
        {
            Comments = body.Comments;
            // The body carries the date as text, so it goes through DvirService.ParseDate.
            Date= DvirService.ParseDate(body.Date);
            DriverId = body.DriverId;
            ReportId = body.ReportId;
            Status = body.UpdateStatusType;
            UpdateType = body.UpdateType;
        }

        public DVIRInspectionReportUpdateItem(DVIRInspectionReportItem reportItem, UpdateStatusType updateStatus, DvirReportUpdateType updateType)
        {
            Comments = reportItem.Comments;
            Date = reportItem.Date;
            DriverId = reportItem.DriverId;
            ReportId = reportItem.ReportId;
            Status = updateStatus;
            UpdateType = updateType;
        }

        public DVIRInspectionReportUpdateItem(DbDataReader r)
        {
            // Numeric columns are read through their text form, so an empty or non-numeric value
            // makes int.Parse throw and the row cannot be loaded.
            ID          = int.Parse(r["id"].ToString());
            DriverId    = r["driverid"].ToString();
            UpdateType  = (DvirReportUpdateType)int.Parse(r["updatetype"].ToString());
            // The converted date goes through SetDateTimeKindToUTC, so its Kind is UTC whatever
            // the column gave.
            Date        = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["date"]));
            ReportId    = r["reportid"].ToString();
            Comments    = r["comments"].ToString();
            Status      = (UpdateStatusType)int.Parse(r["status"].ToString());

        }

        public int ID
        {
            get;
            set;
        }

        public String DriverId
        {
            get;
            set;
        }

        public DvirReportUpdateType UpdateType
        {
            get;
            set;
        }

        public DateTime Date
        {
            get;
            set;
        }

        public String ReportId
        {
            get;
            set;
        }

        public String Comments
        {
            get;
            set;
        }

        public UpdateStatusType Status
        {
            get;
            set;
        }
    }
}
