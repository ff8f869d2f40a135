/*
 * Appends a history row each time a driver log item is edited, removed or assigned to a driver.
 * Save takes the item as it stood before the change, together with the editor's name. The row's
 * own auto-incremented ID orders the rows, and GetEditHistory returns one item's rows oldest
 * first. Read maps each row to a log item that carries the edited item's ID, so one item can have
 * many history rows. Every call opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Mono.Data.Sqlite;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// Keeps the values a log item had before each edit, with who edited it and when. Rows read
    /// back carry the edited item's ID.
    /// </summary>
    public class DriverLogsEditHistoryTable : DataObjectContext<ELDDriverLogItem>
    {
        const string TAG = "DriverLogsEditHistoryTable";

        public DriverLogsEditHistoryTable(SqlDb db)
        {
            this.db = db;
            Name = "tblDriverLogsEditHistory";
            // The auto-incremented key grows with each insert, so ordering by it gives the order
            // in which the edits were saved.
            AddColumn("ID", ColType.Integer, isPrimaryKey: true, autoIncrement: true);
            // Holds the ID of the edited log item; a row saved without one gets 0.
            AddColumn("LogItemID", ColType.Integer, notNull: true, defaultValue: "0");
            AddColumn("DriverID", ColType.Text);
            AddColumn("Status", ColType.Integer);
            AddColumn("StatusTime", ColType.DateTime);
            AddColumn("EventOrigin", ColType.Integer);
            AddColumn("EventState", ColType.Integer);
            AddColumn("Location", ColType.Text);
            AddColumn("Note", ColType.Text);
            // Save writes the edit type the item had before the change, not the type of the edit
            // being recorded.
            AddColumn("EditType", ColType.Integer);
            // Save fills this with the current UTC time of saving, not with any time taken from
            // the item.
            AddColumn("EditDate", ColType.DateTime);
            AddColumn("EditorName", ColType.Text);
        }

        protected override ELDDriverLogItem Read(DbDataReader r)
        {
            // The history row's own ID column is not read; the item's ID comes from LogItemID, so
            // every row of one item yields that same ID.
            return new ELDDriverLogItem(Convert.ToInt32(r["LogItemID"]), Convert.ToString(r["DriverID"]))
            {
                Status = (StatusCode)Convert.ToInt32(r["Status"]),
                StatusTime = SafeConvertDateTime(r["StatusTime"]),
                EventOrigin = (EventRecordOrigin)Convert.ToInt32(r["EventOrigin"]),
                EventState = (EventRecordStatus)Convert.ToInt32(r["EventState"]),
                Location = Convert.ToString(r["Location"]),
                Note = Convert.ToString(r["Note"]),
                EditType = (DriverLogEditType)Convert.ToInt32(r["EditType"]),
                EditDate = SafeConvertDateTime(r["EditDate"]),
                EditorName = Convert.ToString(r["EditorName"])
            };
        }

        /// <summary>
        /// Records the item as it was before an edit made now by editorName.
        /// </summary>
        public void Save(ELDDriverLogItem original, string editorName)
        {
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // A plain insert: each save adds a row, and no earlier history row is ever
                    // replaced.
                    cmd.CommandText = $"insert into {Name} ([LogItemID], [DriverID], [Status], [StatusTime], [EventOrigin], [EventState], [Location], [Note], [EditType], [EditDate], [EditorName]) values (?,?,?,?,?,?,?,?,?,?,?)";
                    // The item's ID becomes LogItemID, which is the key GetEditHistory filters on.
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, original.ID));
                    cmd.Parameters.Add(getStringParameter(original.DriverID));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)original.Status));
                    cmd.Parameters.Add(getDateTimeParameter(original.StatusTime));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)original.EventOrigin));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)original.EventState));
                    cmd.Parameters.Add(getStringParameter(original.Location));
                    cmd.Parameters.Add(getStringParameter(original.Note));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)original.EditType));
                    cmd.Parameters.Add(CreateParameter(DbType.DateTime, Clock.UtcNow));
                    cmd.Parameters.Add(getStringParameter(editorName));
                    // A failed insert is logged and swallowed, so the edit that called Save goes
                    // on without a history row.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e) { Logger.Error(TAG, e); }
                }
                conn.Close();
            }
        }

        public List<ELDDriverLogItem> GetEditHistory(int logItemId)
        {
            // The list starts empty, so when the query throws, callers get an empty list rather
            // than null.
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (var conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    // Ascending ID gives insertion order, so the first item returned is the oldest
                    // recorded version.
                    result = Select(conn, $"select * from {Name} where [LogItemID] = ? order by [ID] asc", CreateParameter(DbType.Int32, logItemId));
                    conn.Close();
                }
            }
            catch (Exception e) { Logger.Error(TAG, e); }
            return result;
        }
    }
}
