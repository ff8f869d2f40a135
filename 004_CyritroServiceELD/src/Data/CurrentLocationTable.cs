/*
 * Keeps one current location in SQLite. Save writes all columns into the single row by insert or
 * replace, so each save overwrites the last, and GetCurrentLocation reads that row back. Each call
 * opens its own connection from the SqlDb connection string. A failed read is logged and gives
 * null. Save logs a failed statement, but a failure to open the connection goes to the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using Mono.Data.Sqlite;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// One-row table with the location text given to new log records: the driver's manual entry
    /// (type "M") or the last place the server resolved for the vehicle's position.
    /// </summary>
    public class CurrentLocationTable : DataObjectContext<ELDDriverLogLocation>
    {
        const string TAG = "CurrentLocationTable";
        /// <summary>
        /// Every read and write uses this key, which keeps the table at one row.
        /// </summary>
        const int RowId = 1;

        public CurrentLocationTable(SqlDb db)
        {
            this.db = db;
            Name = "tblCurrentLocation";
            AddColumn("ID", ColType.Integer, isPrimaryKey: true, notNull: true);
            AddColumn("Location", ColType.Text);
            AddColumn("LocationType", ColType.Text);
            AddColumn("UpdateTime", ColType.DateTime);
        }

        protected override ELDDriverLogLocation Read(DbDataReader r)
        {
            // UpdateTime carries StatusTime. A NULL or empty column reads back as
            // DateTime.MinValue, and Convert.ToString turns a NULL text column into an empty
            // string.
            return new ELDDriverLogLocation
            {
                Location = Convert.ToString(r["Location"]),
                LocationType = Convert.ToString(r["LocationType"]),
                StatusTime = SafeConvertDateTime(r["UpdateTime"])
            };
        }

        /// <summary>
        /// Returns null until a location has been saved.
        /// </summary>
        public ELDDriverLogLocation GetCurrentLocation()
        {
            try
            {
                using (var conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    var data = Select(conn, $"select * from {Name} where [ID] = ?", CreateParameter(DbType.Int32, RowId));
                    conn.Close();
                    // With no row saved yet the result is empty, so FirstOrDefault gives null.
                    return data.FirstOrDefault();
                }
            }
            catch (Exception e) { Logger.Error(TAG, e); }
            return null;
        }

        public void Save(ELDDriverLogLocation location)
        {
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"insert or replace into {Name} ([ID], [Location], [LocationType], [UpdateTime]) values (?,?,?,?)";
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, RowId));
                    // Null or empty text is written as NULL, and so is a MinValue StatusTime; Read
                    // turns these back into empty text and MinValue.
                    cmd.Parameters.Add(getStringParameter(location.Location));
                    cmd.Parameters.Add(getStringParameter(location.LocationType));
                    cmd.Parameters.Add(getDateTimeParameter(location.StatusTime));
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
