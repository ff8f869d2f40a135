/*
 * Stores vehicle motion events in tblEmsEventLog and answers time-window queries over them. Every
 * query, insert, update and cleanup opens its own SqliteConnection from the shared db's connection
 * string and closes it before returning, so no connection is held between calls. Read maps each
 * row back to an EventLogItem. Save chooses Update or Insert depending on whether ID is still 0.
 * Insert writes the new row's rowid back into the item. The single-event lookups reduce their
 * results with FirstOrDefault; the range queries return the whole list.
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
    public class MotionEventLogTable : DataObjectContext<EventLogItem>
	{
        private const string TAG = "MotionEventLogTable";

		public MotionEventLogTable (SqlDb db)
		{
			this.db = db;
			this.Name = "tblEmsEventLog";
			
			// Insert never supplies ID, so SQLite assigns it, and Insert reads it back with
			// last_insert_rowid.
			AddColumn ("ID", ColType.Integer, true, true, true, "");
			AddColumn ("VehicleID", ColType.Text);
            AddColumn ("EventTimeUTC", ColType.DateTime);
            AddColumn("EventType", ColType.Integer);
            AddColumn("EventSource", ColType.Text);
            // These columns are declared Text but are written through Decimal or Double
            // parameters. Read parses them back with 0 as the fallback.
            AddColumn("Latitude", ColType.Text);
            AddColumn("Longitude", ColType.Text);
            AddColumn("Location", ColType.Text);
            AddColumn("Odometer", ColType.Text);
            AddColumn("EngineHours", ColType.Text);
		}

        /// <summary>
        /// Columns map to properties by name, except that Location fills CityState and Odometer
        /// fills Odometer_HectoMeters. EventSource is converted through Int32 to its enum, matching
        /// the Int32 parameter used when it is written.
        /// </summary>
        protected override EventLogItem Read(DbDataReader r)
        {
            return new EventLogItem()
            {
                ID = Convert.ToInt32(r["ID"]),
                VehicleID = Convert.ToString(r["VehicleID"]),
                EventTimeUTC = Convert.ToDateTime(r["EventTimeUTC"]),
                EventType = (EventItemType)Convert.ToInt32(r["EventType"]),
                EventSource = (EventItemSource)Convert.ToInt32(r["EventSource"]),
                Latitude = ObjToDecimal(r["Latitude"], 0M),
                Longitude = ObjToDecimal(r["Longitude"], 0M),
                CityState = Convert.ToString(r["Location"]),
                Odometer_HectoMeters = ObjToDouble(r["Odometer"], 0),
                EngineHours = ObjToDouble(r["EngineHours"], 0)
            };
        }

        #region Query Methods

        /// <summary>
        /// Half-open window: fromUTC is included and toUTC excluded. Adjacent windows such as
        /// 08:00–09:00 and 09:00–10:00 therefore never return the same event twice.
        /// </summary>
        public List<EventLogItem> GetByVehicleAndTimeRange(string vehicleId, DateTime fromUTC, DateTime toUTC)
        {
            List<EventLogItem> result = null;

            string sql = string.Format("SELECT * FROM [{0}] WHERE VehicleID = @vehicleid AND EventTimeUTC >= @fromutc AND EventTimeUTC < @toutc", Name);

            DbParameter[] parameters = new[]{
                getStringParameter ("@vehicleid", vehicleId), 
                getDateTimeParameter ("@fromutc", fromUTC),
                getDateTimeParameter ("@toutc", toUTC)
                };

            using (DbConnection c = new SqliteConnection (db.ConnectionString)) {
                c.Open ();
                result = Select (c, sql, parameters);
                c.Close ();
            }

            return result;
        }

        /// <summary>
        /// Pairs each type-1 event for the vehicle with the earliest type-2 event for the same
        /// vehicle at or after it. A pair qualifies when its start is at or before toUTC and either
        /// its end is at or after fromUTC, or it has no end yet and the current time is at or after
        /// fromUTC. The outer join returns the start row and, when present, the end row of each
        /// qualifying pair. For example, with a start at 08:00, an end at 09:00 and a window of
        /// 08:30–10:00: 08:00 &lt;= 10:00 and 09:00 &gt;= 08:30, so both rows come back.
        /// </summary>
        public List<EventLogItem> GetIntersectingTrips(string vehicleId, DateTime fromUTC, DateTime toUTC)
        {
            Logger.Debug(Name, "GetIntersectingTrip()", vehicleId, fromUTC, toUTC);
            List<EventLogItem> result = null;

            // Still switched on from FromUtc, Deactivates between from and toutc will be included
            string sql =
                string.Format(@"SELECT * FROM {0} as L1
INNER JOIN (
    SELECT li1.ID as startId,
        (SELECT ID FROM {0} li2 
            WHERE Li2.EventTimeUTC >= li1.EventTimeUTC
            AND Li1.EventType = 1 AND Li2.EventType = 2
            AND Li1.VehicleID = Li2.VehicleID ORDER BY Li2.EventTimeUTC ASC Limit 1) as endID
    FROM {0} as li1 
    Left JOIN {0} as L2 ON endId = L2.Id 
    WHERE li1.EventType = 1 AND li1.VehicleID = @vehicleid
    AND li1.EventTimeUTC <= @toutc 
    AND ((endId is not null AND L2.EventTimeUTC >= @fromutc )
        OR endId is null AND DATETIME('now') >= @fromutc)
    Order by li1.EventTimeUTC  ) 
as L3 ON L1.ID = L3.startId OR L1.ID = L3.endID",
                Name);

            DbParameter[] parameters = new[]{
                getStringParameter ("@vehicleid", vehicleId), 
                getDateTimeParameter ("@fromutc", fromUTC),
                getDateTimeParameter ("@toutc", toUTC)
            };

            using (DbConnection c = new SqliteConnection (db.ConnectionString)) {
                c.Open ();
                result = Select(c, sql, parameters);
                c.Close ();
            }

            return result;
        }

        /// <summary>
        /// Uses Clock.UtcNow as the cutoff, so events stamped later than the clock's current time
        /// are not considered.
        /// </summary>
        public EventLogItem GetLastKnownEvent(string vehicleId)
        {
            return GetLastKnownEventAtTime(vehicleId, Clock.UtcNow);
        }
        /// <summary>
        /// The cutoff is inclusive: an event at exactly utcTime can be returned. Limit 1 with
        /// descending order leaves at most the newest such event.
        /// </summary>
        public EventLogItem GetLastKnownEventAtTime(string vehicleId, DateTime utcTime)
        {
            List<EventLogItem> result = null;

            string sql =
                string.Format(@"SELECT * FROM [{0}] WHERE VehicleID = @vehicleid AND EventTimeUTC <= @utctime Order by EventTimeUTC Desc Limit 1", Name);

            DbParameter[] parameters = new[]{
                getStringParameter ("@vehicleid", vehicleId), 
                getDateTimeParameter ("@utctime", utcTime)
            };
            using (DbConnection c = new SqliteConnection (db.ConnectionString))
            {
                c.Open();
                result = Select(c, sql, parameters);
                c.Close();
            }
            
            // Null when the vehicle has no event at or before utcTime.
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as GetLastKnownEventAtTime, restricted to one EventType compared as its int
        /// value.
        /// </summary>
        public EventLogItem GetLastKnownEventAtTimeByType(string vehicleId, DateTime utcTime, EventItemType itemType)
        {
            List<EventLogItem> result = null;

            string sql =
                string.Format(
                    @"SELECT * FROM [{0}] WHERE VehicleID = @vehicleid AND EventTimeUTC <= @utctime AND EventType = @eventtype Order by EventTimeUTC Desc Limit 1",
                    Name);

            DbParameter[] parameters = new[]{
                getStringParameter ("@vehicleid", vehicleId), 
                getDateTimeParameter ("@utctime", utcTime), 
                CreateParameter("@eventtype", DbType.Int32, (int)itemType)
            };
            using (DbConnection c = new SqliteConnection(db.ConnectionString))
            {
                c.Open();
                result = Select(c, sql, parameters);
                c.Close();
            }

            return result.FirstOrDefault();
        }
        #endregion

        /// <summary>
        /// An ID other than 0 is treated as an existing row and updated by that ID. Zero means the
        /// item was never given an id by Insert.
        /// </summary>
        public bool Save (EventLogItem item)
        {
            Logger.Debug (this, "Save()", item, item.VehicleID);
            bool result = false;
			if (item.ID != 0) {
				result = Update (item);
			} else {
				result = Insert (item);
			}
			return result;
		}

		/// <summary>
		/// Returns false when no row has item.ID or when the command throws. Errors are logged, not
		/// rethrown.
		/// </summary>
		protected bool Update (EventLogItem item)
        {
            bool result = false;

			string command = @"UPDATE [{0}] SET
VehicleID = @vehicleid,
EventTimeUTC = @eventtimeutc,
EventType = @eventtype,
EventSource = @eventsource,
Latitude = @latitude,
Longitude = @longitude,
Location = @location,  
Odometer = @odometer,  
EngineHours = @enginehours
WHERE ID = @id
";

			using (DbConnection conn = new SqliteConnection (db.ConnectionString)) {
				conn.Open ();
				using (DbCommand dbcmd = conn.CreateCommand ()) {
					dbcmd.CommandText = string.Format (command, Name);

					dbcmd.Parameters.Add (getStringParameter ("@vehicleid", item.VehicleID));
                    dbcmd.Parameters.Add(getDateTimeParameter("@eventtimeutc", item.EventTimeUTC));
                    dbcmd.Parameters.Add(CreateParameter("@eventtype", DbType.Int32, (int)item.EventType));
                    dbcmd.Parameters.Add(CreateParameter("@eventsource", DbType.Int32, (int)item.EventSource));
                    dbcmd.Parameters.Add(CreateParameter("@latitude", DbType.Decimal, item.Latitude));
                    dbcmd.Parameters.Add(CreateParameter("@longitude", DbType.Decimal, item.Longitude));
                    dbcmd.Parameters.Add(getStringParameter("@location", item.CityState));
                    dbcmd.Parameters.Add(CreateParameter("@odometer", DbType.Double, item.Odometer_HectoMeters));
                    dbcmd.Parameters.Add(CreateParameter("@enginehours", DbType.Double, item.EngineHours));
                    dbcmd.Parameters.Add(CreateParameter("@id", DbType.Int32, item.ID));

					try {
                        result = dbcmd.ExecuteNonQuery() > 0;
                    } catch (Exception ex) {
						Logger.Error (TAG, ex.Message, ex.InnerException);
                    }
				}
                conn.Close ();
            }

            return result;
        }

		protected bool Insert (EventLogItem item)
        {
            // Starts false, so if ExecuteNonQuery throws, result stays false and the id lookup is
            // skipped.
            bool result = false;

			string command = @"insert into [{0}] (VehicleID,EventTimeUTC,EventType,EventSource,Latitude,Longitude,Location,Odometer,EngineHours)
VALUES (@vehicleid,@eventtimeutc,@eventtype,@eventsource,@latitude,@longitude,@location,@odometer,@enginehours)";

			using (DbConnection conn = new SqliteConnection (db.ConnectionString)) {
				conn.Open ();
				using (DbCommand dbcmd = conn.CreateCommand ()) {
					dbcmd.CommandText = string.Format (command, Name);

					dbcmd.Parameters.Add (getStringParameter ("@vehicleid", item.VehicleID));
                    dbcmd.Parameters.Add(getDateTimeParameter("@eventtimeutc", item.EventTimeUTC));
					dbcmd.Parameters.Add(CreateParameter("@eventtype", DbType.Int32, (int)item.EventType));
                    dbcmd.Parameters.Add(CreateParameter("@eventsource", DbType.Int32, (int)item.EventSource));
                    dbcmd.Parameters.Add(CreateParameter("@latitude", DbType.Decimal, item.Latitude));
                    dbcmd.Parameters.Add(CreateParameter("@longitude", DbType.Decimal, item.Longitude));
                    dbcmd.Parameters.Add(getStringParameter("@location", item.CityState));
                    dbcmd.Parameters.Add(CreateParameter("@odometer", DbType.Double, item.Odometer_HectoMeters));
                    dbcmd.Parameters.Add(CreateParameter("@enginehours", DbType.Double, item.EngineHours));

					try {
                        result =  dbcmd.ExecuteNonQuery() > 0;
                    } catch (Exception ex) {
						Logger.Error (TAG, ex.Message, ex.InnerException);
                    }
				}
				// last_insert_rowid belongs to the connection, so it has to run on the same conn
				// as the insert, before that connection is closed.
				if (result) {
					// get id
					using (var scmd = conn.CreateCommand ()) {
						scmd.CommandText = "SELECT last_insert_rowid();";
						try {
							// A failure here is only logged. result is still true and item.ID
							// keeps its previous value.
							item.ID = Convert.ToInt32 (scmd.ExecuteScalar ());
                        } catch (Exception ex) {
							Logger.Error (TAG, ex.Message, ex.InnerException);
                        }
					}
				}
				conn.Close ();
			}

            return result;
        }


        /// <summary>
        /// Deletes events stamped before Clock.UtcNow minus keepDays days. For example, keepDays 30
        /// removes everything older than 30 days, and 0 removes everything before now. Returns
        /// false both when nothing was old enough and when the delete throws.
        /// </summary>
        public bool Cleanup(int keepDays)
        {
            bool result = false;

            string command = "DELETE FROM [{0}] WHERE EventTimeUTC < @oldestTime";

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (DbCommand dbcmd = conn.CreateCommand())
                {
                    dbcmd.CommandText = string.Format(command, Name);
                    dbcmd.Parameters.Add(getDateTimeParameter("@oldestTime", Clock.UtcNow.AddDays(-keepDays)));

                    try
                    {
                        result = dbcmd.ExecuteNonQuery() > 0;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(TAG, ex.Message, ex.InnerException);
                    }
                }
                conn.Close();
            }

            return result;
        }
    }
}
