/*
 * Stores driver vehicle inspection reports in a SQLite table, and Read maps each row to a
 * DVIRInspectionReportItem. Save inserts or updates depending on whether the item already has a
 * database ID. The query methods look rows up by AVL ID or by report ID, and two delete methods
 * remove rows by age or by report ID. Each method opens and closes its own connection from db, so
 * callers need no set-up order beyond the table existing. Errors in the save and delete paths are
 * logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Cyritro.Service.DVIR;
using Evteza.Diagnostics;

namespace Cyritro.Data
{
    /* Record Inspections Report from CC as Driver */
    public class DVIRInspectionReportsTable : ObjectContext<DVIRInspectionReportItem>
    {
        /// <summary>
        /// Serves both as the table name, through Name in the constructor, and as the logging tag.
        /// </summary>
        const string TAG = "DVIRInspectionReports";

        public DVIRInspectionReportsTable(SqlDb db)
        {
            this.db = db;
            Name = TAG;
            // Save never writes id on insert; the column appears only in the update's WHERE
            // clause.
            AddColumn("id", true);
            AddColumn("avlid");
            AddColumn("driverid");
            AddColumn("version", ColType.INT);
            AddColumn("date", ColType.DATETIME);
            AddColumn("reportid");
            AddColumn("summary");
            AddColumn("defectvalues");
            AddColumn("comments");
            AddColumn("trailer1name");
            AddColumn("trailer2name");
        }

        protected override DVIRInspectionReportItem Read(DbDataReader r)
        {
            return new DVIRInspectionReportItem(r);
        }

        public void Save(DVIRInspectionReportItem item)
        {
            bool isNew = false;
            String sql;
            // An ID of zero marks an item that has not been stored yet, so it is inserted; any
            // other ID updates the row with that ID.
            if (item.ID != 0)
            {
                string s = @"update [{0}] SET 
  [avlid] = ?
  ,[driverid] = ?
  ,[version] = ?
  ,[date] = ?
  ,[reportid] = ?
  ,[summary] = ?
  ,[defectvalues] = ?
  ,[comments] = ?
  ,[trailer1name] = ?
  ,[trailer2name] = ?
WHERE [id] = ?;";
                sql = string.Format(s, Name);
            }
            else
            {
                isNew = true;
                string s = @"insert into {0} (
              [avlid]
              ,[driverid]
              ,[version]
              ,[date]
              ,[reportid]
              ,[summary]
              ,[defectvalues]
              ,[comments]
              ,[trailer1name]
              ,[trailer2name]
            ) values (?,?,?,?,?,?,?,?,?,?)";
                sql = string.Format(s, Name);

            }
            // Built up front but added only for updates, where it must be the last parameter to
            // match WHERE [id] = ? at the end of the statement.
            var idParam = CreateParameter(DbType.Int32, item.ID);

            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    // Parameters are positional, so this order must match the column order in both
                    // SQL texts. The avlid value comes from DvirService's current AvlIdState
                    // rather than from the item, so a saved report takes the AVL ID in effect at
                    // save time.
                    cmd.Parameters.Add(getStringParameter(DvirService.This.AvlIdState.Value));
                    cmd.Parameters.Add(getStringParameter(item.DriverId));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, item.Version));
                    cmd.Parameters.Add(CreateParameter(DbType.DateTime, item.Date));
                    cmd.Parameters.Add(getStringParameter(item.ReportId));
                    cmd.Parameters.Add(getStringParameter(item.Summary));
                    cmd.Parameters.Add(getStringParameter(item.Defects.DefectValues));
                    cmd.Parameters.Add(getStringParameter(item.Comments));
                    cmd.Parameters.Add(getStringParameter(item.Trailer1Name));
                    cmd.Parameters.Add(getStringParameter(item.Trailer2Name));

                    if (!isNew)
                        cmd.Parameters.Add(idParam);

                    // A failed write is logged with its message and inner exception and not
                    // rethrown, so Save returns normally either way.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e.Message, e.InnerException);
                    }
                }
                conn.Close();
            }
        }


        public List<DVIRInspectionReportItem> GetDvirReportsForAVLID(string avlID)
        {
            List<DVIRInspectionReportItem> items;
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                // Rows come back newest first by [date].
                var sql = string.Format("select * from {0} where [avlid] = ? order by [date] desc", Name);
                var avlParam = CreateParameter(DbType.String, avlID);
                items = Select(conn, sql, avlParam);
                conn.Close();
            }
            return items;
        }
        
        public DVIRInspectionReportItem GetDvirReportByReportId(string reportId)
        {
            List<DVIRInspectionReportItem> items;
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                var sql = string.Format("select * from {0} where [reportid] = ?", Name);
                var avlParam = CreateParameter(DbType.String, reportId);
                items = Select(conn, sql, avlParam);
                conn.Close();
            }
            // If several rows share the report ID, only the first one returned is used; if none
            // match, the result is null.
            return items.FirstOrDefault();
        }
        
        public bool ReportExists(string reportId)
        {
            bool exists = false;
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("SELECT count(*) FROM {0} where [reportid] = ?", Name);
                    cmd.Parameters.Add(getStringParameter(reportId));
                    // Any positive count means the report is present; zero leaves exists false.
                    if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                        exists = true;
                }
                conn.Close();
            }
            return exists;
        }

        public bool PurgeDvirReportItems()
        {
            // Purge after 28 days
            DateTime end = DateTime.Today.AddDays(-28).ToUniversalTime();
            Boolean anythingDeleted = false;

            // The cutoff is local midnight 28 days before today, converted to UTC, and only rows
            // dated before that instant are deleted. A report from 29 days ago is removed, while
            // one from later on the 28th day back is kept.
            var s = "delete from {0} where [date] < ?;";
            var sql = string.Format(s, Name);
            var dateParam = CreateParameter(DbType.DateTime, end);

            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(dateParam);

                    try
                    {
                        // True only when at least one row was removed; an exception is logged and
                        // leaves the result false.
                        anythingDeleted = (cmd.ExecuteNonQuery() > 0);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e);
                    }
                }
                conn.Close();
            }

            return anythingDeleted;
        }


        public bool DeleteDvirReportItem(string reportId)
        {
            Boolean anythingDeleted = false;

            var s = "delete from {0} where [reportid] = ?;";
            var sql = string.Format(s, Name);
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(getStringParameter(reportId));

                    try
                    {
                        // As with the purge, this returns true only if a row with that report ID
                        // was removed, and false when nothing matches or an error was logged.
                        anythingDeleted = (cmd.ExecuteNonQuery() > 0);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e);
                    }
                }
                conn.Close();
            }

            return anythingDeleted;
        }

        // Helpers
        private DbParameter getStringParameter(string value)
        {
            // Null and empty strings both become NULL, so the column never holds an empty string
            // from this helper.
            if (string.IsNullOrEmpty(value))
                return CreateParameter(DbType.String, DBNull.Value);
            
            return CreateParameter(DbType.String, value);
        }

        private DbParameter getDateTimeParameter(DateTime value)
        {
            // DateTime.MinValue is treated as no date and stored as NULL.
            if (value == DateTime.MinValue)
                return CreateParameter(DbType.DateTime, DBNull.Value);

            return CreateParameter(DbType.DateTime, value);
        }
    }
}
