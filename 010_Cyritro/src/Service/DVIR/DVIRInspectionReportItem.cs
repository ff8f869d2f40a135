/*
 * Holds one inspection report. One constructor fills only Defects from a comma-separated id list.
 * The other reads every column of a report row, parsing the integer columns and building Defects
 * from the defectvalues column.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;

namespace Cyritro.Service.DVIR
{
    /// <summary>
    /// One inspection report, built from its defect values or from a database row.
    /// </summary>
    public class DVIRInspectionReportItem
    {
        public DVIRInspectionReportItem(string defectValues)
        {
            // Every other property keeps its default: 0 for ints, null for strings and
            // DateTime.MinValue for Date.
            Defects = new DvirDefects(defectValues);
        }

        /// <summary>
        /// Reads the columns of DVIRInspectionReportsTable.
        /// </summary>
        public DVIRInspectionReportItem(DbDataReader r)
        {
            // A DBNull id becomes an empty string through ToString, and int.Parse then throws a
            // FormatException. The same holds for version.
            ID           = int.Parse(r["id"].ToString());
            // A DBNull text column becomes an empty string here, never null.
            DriverId     = r["driverid"].ToString();
            Version      = int.Parse(r["version"].ToString());
            Date         = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["date"]));
            ReportId     = r["reportid"].ToString();
            Summary      = r["summary"].ToString();
            // The comma-separated ids are parsed by DvirDefects, which skips entries it does not
            // recognise.
            Defects      = new DvirDefects(r["defectvalues"].ToString());
            Comments     = r["comments"].ToString();
            Trailer1Name = r["trailer1name"].ToString();
            Trailer2Name = r["trailer2name"].ToString();
        }

        public int ID { get; set; }

        public String DriverId { get; set; }

        public int Version { get; set; }

        public DateTime Date { get; set; }

        public String ReportId { get; set; }

        public String Summary { get; set; }

        /// <summary>
        /// The private setter means only the constructors replace the defect set. Callers change
        /// flags on the returned object.
        /// </summary>
        public DvirDefects Defects { get; private set; }

        public String Comments { get; set; }

        public String Trailer1Name { get; set; }

        public String Trailer2Name { get; set; }
    }
}
