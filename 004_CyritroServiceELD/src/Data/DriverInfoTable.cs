/*
 * Stores one row per driver in a SQLite table keyed by driver ID. The row holds the body of the
 * driver settings message and the time it was saved. Save writes with insert-or-replace, so each
 * save for a driver overwrites that driver's earlier row. GetDriverInfo reads the row back through
 * the base class's Select, which builds each object with Read. Each method opens and closes its
 * own connection, so no connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Mono.Data.Sqlite;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// Keeps the last HS,5 driver settings message of each driver, so a driver's limits survive a
    /// restart; a row is read back by applying the stored message to a new ELDDriverInfo.
    /// </summary>
    public class DriverInfoTable : DataObjectContext<ELDDriverInfo>
    {
        const string TAG = "DriverInfoTable";

        public DriverInfoTable(SqlDb db)
        {
            this.db = db;
            Name = "tblDriverInfo";
            // DriverID is the primary key, so the insert-or-replace in Save keeps at most one row
            // per driver.
            AddColumn("DriverID", ColType.Text, isPrimaryKey: true, notNull: true);
            AddColumn("Body", ColType.Text);
            // Save fills this with the current UTC time, but Read never reads it back.
            AddColumn("UpdateTime", ColType.DateTime);
        }

        protected override ELDDriverInfo Read(DbDataReader r)
        {
            // Only the ID and the stored body are read; the rest of the object comes from whatever
            // applying Body sets.
            return new ELDDriverInfo(Convert.ToString(r["DriverID"])) { Body = Convert.ToString(r["Body"]) };
        }

        public ELDDriverInfo GetDriverInfo(string driverId)
        {
            List<ELDDriverInfo> data = null;
            try
            {
                using (var conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    data = Select(conn, $"select * from {Name} where [DriverID] = ?", CreateParameter(DbType.String, driverId));
                    conn.Close();
                }
            }
            catch (Exception e) { Logger.Error(TAG, e); }
            // The result is null both when the query threw and when no row matched, so callers
            // can't tell the two cases apart.
            return data == null ? null : data.FirstOrDefault();
        }

        public void Save(ELDDriverInfo item)
        {
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"insert or replace into {Name} ([DriverID], [Body], [UpdateTime]) values (?,?,?)";
                    cmd.Parameters.Add(CreateParameter(DbType.String, item.DriverID));
                    cmd.Parameters.Add(getStringParameter(item.Body));
                    cmd.Parameters.Add(CreateParameter(DbType.DateTime, Clock.UtcNow));
                    // Only a failed execution is caught and logged; a failure to open the
                    // connection reaches the caller.
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e) { Logger.Error(TAG, e); }
                }
                conn.Close();
            }
        }
    }
}
