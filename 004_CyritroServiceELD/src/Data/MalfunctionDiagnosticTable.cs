/*
 * Stores malfunction and diagnostic event records in a SQLite table and reads them back as
 * ELDDiagnosticItem objects. The constructor declares the table's columns, and Read maps one
 * result row to an item. Each query method opens its own connection, runs a parameterized select
 * over a StatusTime range that includes its start and excludes its end, and maps the rows through
 * Read. Save inserts when the item's ID is zero and otherwise updates that row, binding values by
 * position. Delete removes one row by ID. Null or empty strings are written as NULL, and Read
 * turns them back into empty strings.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data.SQLite;
using System.Linq;
using Evteza.Diagnostics;
using Evteza;

namespace Cyritro.Service.ELD.Data
{
	public class MalfunctionDiagnosticTable : DataObjectContext<ELDDiagnosticItem>
	{
		/// <summary>
		/// Resolved from the service container when the table object is constructed. Save uses it
		/// to tell the user about a failed write.
		/// </summary>
		private IPopupService popupService = ServiceContainer.GetService<IPopupService>();

		public MalfunctionDiagnosticTable (SqlDb db)
		{
			this.db = db;
			// Every SQL string gets the table name through Name, so this value must stay a fixed,
			// valid identifier.
			Name = "tblMalfunctionDiagnostic";
			AddColumn ("ID", ColType.Integer, isPrimaryKey : true, autoIncrement : true);
			AddColumn ("DriverID", ColType.Text);
			// The defaults on Status, EngineHours and EventType apply only to inserts that leave
			// the column out. Save always binds every column, so rows written by Save never take
			// these defaults.
			AddColumn ("Status", ColType.Integer, notNull : true, defaultValue : "1053");
			AddColumn ("StatusTime", ColType.DateTime, notNull : true);
			AddColumn ("Odometer", ColType.Decimal);
			AddColumn ("EngineHours", ColType.Decimal, defaultValue : "0");
			AddColumn ("CMVOrderNumber",ColType.Text);
			AddColumn ("EventType", ColType.Integer, defaultValue : "7");
			AddColumn ("EventCode", ColType.Integer,  notNull : false);
			AddColumn ("ELDSequence", ColType.Integer);
			AddColumn ("MalfunctionDiagnosticCode",ColType.Text);
		}

		/// <summary>
		/// Maps one row to an item. Convert.ToString returns an empty string for a NULL text
		/// column, which matches how getStringParameter writes empty strings as NULL.
		/// </summary>
		protected override ELDDiagnosticItem Read(DbDataReader r)
		{
			return new ELDDiagnosticItem {
				ID = Convert.ToInt32(r["ID"]),
				DriverID = Convert.ToString(r["DriverID"]),
				Status = (StatusCode)Convert.ToInt32(r["Status"]),
				CMVOrderNumber = Convert.ToString(r["CMVOrderNumber"]),
				EventCode = (ELDDiagnosticEventCode)Convert.ToInt32(r["EventCode"]),
				EventType = Convert.ToInt32(r["EventType"]),
				MalfunctionDiagnosticCode = Convert.ToString(r["MalfunctionDiagnosticCode"]),
				StatusTime = SetDateTimeKindToUTC(Convert.ToDateTime(r["StatusTime"])),
				Odometer = ObjToDecimal(r["Odometer"]),
				EngineHours = ObjToDecimal(r["EngineHours"]),
				ELDSequence = Convert.ToInt32(r["ELDSequence"])
			};
		}

        public List<ELDDiagnosticItem> GetAllDiagnosticEventsForUnauthorizedDriver ()
        {
            // This is local midnight today, converted to UTC. With the bounds below, the window
            // runs from eight days before that midnight up to the next midnight. It therefore
            // covers today plus the eight days before it, returning only rows whose driver is NULL
            // or empty.
            DateTime startTime = DateTime.Today.ToUniversalTime();
            List<ELDDiagnosticItem> results;
            using(var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                results = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND ([DriverID] is null or [DriverID] = '')",
                                     CreateParameter(DbType.DateTime, startTime.AddDays(-8)),
                                     CreateParameter(DbType.DateTime, startTime.AddDays(1)));

                conn.Close();
            }
            return results;
        }
        /// <summary>
        /// Returns rows for every driver whose StatusTime falls from statusTimeFrom (included) up
        /// to statusTimeTo (excluded). No ORDER BY is given, so the row order is whatever SQLite
        /// returns.
        /// </summary>
        public List<ELDDiagnosticItem> GetAllMalfunctionDiagnoticEvents (DateTime statusTimeFrom,DateTime statusTimeTo)
        {
           
            List<ELDDiagnosticItem> results;
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                results = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ?",
                                     CreateParameter(DbType.DateTime, statusTimeFrom),
                                     CreateParameter(DbType.DateTime, statusTimeTo));
               
                conn.Close();
            }
            return results;
        }
        /// <summary>
        /// Uses the same no-driver filter as the parameterless overload, but takes a range chosen
        /// by the caller instead of the fixed nine-day window.
        /// </summary>
        public List<ELDDiagnosticItem> GetAllDiagnosticEventsForUnauthorizedDriver(DateTime statusTimeFrom, DateTime statusTimeTo)
        {

            List<ELDDiagnosticItem> results;
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                results = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND ([DriverID] is null or [DriverID] = '')",
                                     CreateParameter(DbType.DateTime, statusTimeFrom),
                                     CreateParameter(DbType.DateTime, statusTimeTo));

                conn.Close();
            }
            return results;
        }
       public List<ELDDiagnosticItem> GetAllDiagnosticEventsForDriverByTimeRange(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
       {
            List<ELDDiagnosticItem> results;
            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                // These parameters bind by position, so they are added in the order the ? marks
                // appear: from, to, then driver ID. Results are sorted oldest first.
                results = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? order by StatusTime asc",
                                    CreateParameter(DbType.DateTime, statusTimeFrom),
                                    CreateParameter(DbType.DateTime, statusTimeTo),
                                    CreateParameter(DbType.String, driverId));

                conn.Close();
            }
            return results;
        }
        /// <summary>
        /// Inserts when ID is 0 and otherwise rewrites the row with that ID. After an insert the
        /// item's ID is left unchanged, because the new row ID is not read back here.
        /// </summary>
        public void Save (ELDDiagnosticItem item)
        {
            bool isNew = false;
			string sql;
			if (item.ID != 0) 
			{
				sql = $@"update [{Name}] SET 
  [DriverID] = ?
  ,[Status] = ?
  ,[StatusTime] = ?
  ,[Odometer] = ?
  ,[EngineHours] = ?
  ,[CMVOrderNumber] = ?
  ,[EventType] = ?
  ,[EventCode] = ?
  ,[ELDSequence] = ?
  ,[MalfunctionDiagnosticCode] = ?
WHERE [ID] = ?;";
			}
			else
			{
			    isNew = true;
				sql = $@"insert into {Name} (
              [DriverID]
              ,[Status]
              ,[StatusTime]
              ,[Odometer]
              ,[EngineHours]
              ,[CMVOrderNumber]
              ,[EventType]
              ,[EventCode]
              ,[ELDSequence]
              ,[MalfunctionDiagnosticCode]
            ) values (?,?,?,?,?,?,?,?,?,?)";
			}

			// Added last, and only for updates, because it fills the WHERE [ID] = ? placeholder
			// that follows the ten SET values.
			var idPara = CreateParameter(DbType.Int32 ,item.ID);
            using(var conn = new SqliteConnection( db.ConnectionString))
            {
                conn.Open();
                using (var command = conn.CreateCommand())
                {
                    command.CommandText = sql;
					// The order of these Add calls must match the column order in both SQL texts,
					// since ? parameters bind by position. Swapping two lines would write values
					// into the wrong columns.
					command.Parameters.Add(getStringParameter(item.DriverID));
					command.Parameters.Add(CreateParameter(DbType.Int32 , (int)item.Status));
					command.Parameters.Add(CreateParameter(DbType.DateTime , item.StatusTime));
					command.Parameters.Add(CreateParameter(DbType.Decimal , item.Odometer));
					command.Parameters.Add(CreateParameter(DbType.Decimal , item.EngineHours));
					command.Parameters.Add(getStringParameter(item.CMVOrderNumber));
					command.Parameters.Add(CreateParameter(DbType.Int32 , item.EventType));
					command.Parameters.Add(CreateParameter(DbType.Int32 , item.EventCode));
                    command.Parameters.Add(CreateParameter(DbType.Int32, item.ELDSequence));
                    command.Parameters.Add(getStringParameter(item.MalfunctionDiagnosticCode));

                    if (!isNew)
                    {
                        command.Parameters.Add(idPara);
                    }

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged and shown to the user as an error-state TS code.
                        // The exception does not reach the caller, and the method returns
                        // normally.
                        Logger.Error(nameof(MalfunctionDiagnosticTable),ex.Message, ex.InnerException);
                        popupService.Popup<List<TSCode>>("Diagnostics.DataRecording", new List<TSCode> { new TSCode { Code = "Ts6999", InErrorState = true } });
                    }
                }
                conn.Close();
            }
            
        }

        /// <summary>
        /// Returns true when at least one row was deleted. An id of 0 skips the database and
        /// returns false. Exceptions from the delete are not caught here.
        /// </summary>
        public bool Delete (int id)
        {
            int result = -1;
            if (id != 0)
            {
                var idPara = CreateParameter(DbType.Int32, id);
                using (SqliteConnection conn = new SqliteConnection(
                                                            db.ConnectionString))
                {
                    conn.Open();
                    using (var command = conn.CreateCommand())
                    {
                        command.CommandText = $"delete from {Name} where ID=?";
                        command.Parameters.Add(idPara);
                        result = command.ExecuteNonQuery();
                    }
                    conn.Close();
                }
			}
            return (result > 0);
        }

		/// <summary>
		/// Null and empty strings are both stored as NULL, so the table cannot tell them apart.
		/// </summary>
		private DbParameter getStringParameter(string value)
		{
			if (string.IsNullOrEmpty (value)) {
				return CreateParameter (DbType.String, (object)DBNull.Value);
			}
			return CreateParameter (DbType.String, value);
		}

        private DbParameter getDateTimeParameter(DateTime value)
        {
            if (value == DateTime.MinValue)
            {
                return CreateParameter(DbType.DateTime, (object)DBNull.Value);
            }
            return CreateParameter(DbType.DateTime, value);
        }

    }
}
