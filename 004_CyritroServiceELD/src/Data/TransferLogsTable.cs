/*
 * Keeps a SQLite log of requests to transfer a driver's records, with each row mapped to a
 * DOTTransferLogsData object. The lookup methods filter by driver and request time and catch and
 * log any exception, so callers get an empty list or null instead of an error. Save inserts when
 * the ID is zero and otherwise updates, using named parameters in both cases. After an insert, the
 * new row ID is read back on the same connection and stored in the item. Cleanup deletes rows
 * whose request time is older than a given number of days.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using System.Data.SQLite;
using System.Linq;

namespace Cyritro.Service.ELD.Data
{
	public class DOTTransferLogsData
	{
		public int ID { get ; set ; }
		public DateTime RequestTime { get ; set ; }
		public string driverID { get ; set ; }
		public DOTTransferLogsDeliveryMethod Method { get ; set ; }
		public string Comment { get ; set ; }
		public string ELDID { get ; set ; }
		public decimal Latitude { get ; set ; }
		public decimal Longitude { get ; set ; }
		public DateTime CompletedTime { get ; set ; }
		public DOTTransferLogsResponseCode Status { get ; set ; }
		public string Description { get; set; }

		/// <summary>
		/// A new instance has ID 0, so Save will insert it. It also starts with the current clock
		/// time, web-service delivery and pending status.
		/// </summary>
		public DOTTransferLogsData()
		{
			ID = 0;
			RequestTime = Cyritro.Clock.UtcNow;
			Method = DOTTransferLogsDeliveryMethod.WebService;
			Status = DOTTransferLogsResponseCode.Pending;
            // DateTime.MinValue marks a request that has not completed. Read returns the same
            // value when CompletedTime is NULL, so the marker survives a round trip.
            CompletedTime = DateTime.MinValue;
		}
	}
    public class TransferLogsTable : DataObjectContext<DOTTransferLogsData>
    {
        public TransferLogsTable(SqlDb db)
        {
            this.db = db;
            Name = "DOTTransferLogsTable";
			AddColumn ("ID", ColType.Integer, isPrimaryKey : true, autoIncrement : true);
			AddColumn ("driverId", ColType.Text);
			AddColumn ("RequestTime", ColType.DateTime, notNull: true);
			AddColumn ("Method", ColType.Integer, notNull : false, defaultValue : "0");
			AddColumn ("Comment", ColType.Text);
			// The NOT NULL constraint with default "" applies only when the column is left out.
			// Save always sends this column, so a missing ELDID is sent as "".
			AddColumn ("ELDID", ColType.Text, notNull : true, defaultValue : "");
			AddColumn ("Latitude",ColType.Decimal, notNull : true);
			AddColumn ("Longitude", ColType.Decimal, notNull : true);
			AddColumn ("CompletedTime", ColType.DateTime);
			AddColumn ("Status", ColType.Integer, notNull : true, defaultValue : "-1");
			AddColumn ("Description", ColType.Text);
        }
        /// <summary>
        /// Builds an item from a row. CompletedTime is the only column checked for DBNull before it
        /// is converted.
        /// </summary>
        protected override DOTTransferLogsData Read(DbDataReader r)
        {
            return new DOTTransferLogsData
            {
                ID = Convert.ToInt32(r["ID"]),
                driverID = Convert.ToString(r["driverId"]),
                RequestTime = SetDateTimeKindToUTC(Convert.ToDateTime(r["RequestTime"])),
                Method = (DOTTransferLogsDeliveryMethod)Convert.ToInt32(r["Method"]),
                Comment = Convert.ToString(r["Comment"]),
                ELDID = Convert.ToString(r["ELDID"]),
                Latitude = ObjToDecimal(r["Latitude"]),
                Longitude = ObjToDecimal(r["Longitude"]),
                CompletedTime = ((r["CompletedTime"] != DBNull.Value) ? SetDateTimeKindToUTC(Convert.ToDateTime(r["CompletedTime"])) : DateTime.MinValue),
                Status = (DOTTransferLogsResponseCode)Convert.ToInt32(r["Status"]),
                Description = Convert.ToString(r["Description"])
            };
        }
        /// <summary>
        /// Returns the driver's requests made at or after fromTime, newest first. The list is
        /// created before the try, so a failed query returns an empty list rather than null.
        /// </summary>
        public List<DOTTransferLogsData> GetDOTTransferLogsDataFromTime(string driverId, DateTime fromTime)
        {
			var parameters = new List<DbParameter> ();
			parameters.Add(getStringParameter("@driverId", driverId));
			parameters.Add (getDateTimeParameter ("@fromtime", fromTime));

			List<DOTTransferLogsData> result = new List<DOTTransferLogsData> ();
			try {
				using (var conn = new SqliteConnection (db.ConnectionString)) {
					conn.Open ();

					result = Select (conn, $"select * from {Name} where driverId=@driverId and RequestTime>=@fromtime order by RequestTime desc", parameters.ToArray ());

					conn.Close ();
				}
			} catch (Exception ex) {
				Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
			}
            return result;
        }

		/// <summary>
		/// Matches RequestTime exactly, so the value passed in must equal what was stored. Returns
		/// null when no row matches or the query throws.
		/// </summary>
		public DOTTransferLogsData GetDOTTransferLogsData(string driverId, DateTime requestTime)
		{
			var parameters = new List<DbParameter> ();
			parameters.Add(getStringParameter("@driverId", driverId));
			parameters.Add (getDateTimeParameter ("@requestTime", requestTime));

			DOTTransferLogsData result = null;
			try {
				using (var conn = new SqliteConnection (db.ConnectionString)) {
					conn.Open ();

					result = Select (conn, $"select * from {Name} where driverId=@driverId and RequestTime=@requestTime Limit 1", parameters.ToArray ()).FirstOrDefault();

					conn.Close ();
				}
			} catch (Exception ex) {
				Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
			}
			return result;
		}
		/// <summary>
		/// Returns the driver's most recent request by RequestTime. Returns null when the driver
		/// has no rows or the query throws.
		/// </summary>
		public DOTTransferLogsData GetLastDOTTransferLogsData(string driverId)
		{
			var parameters = new List<DbParameter> ();
			parameters.Add(getStringParameter("@driverId", driverId));

			DOTTransferLogsData result = null;
			try {
				using (var conn = new SqliteConnection (db.ConnectionString)) {
					conn.Open ();

					result = Select (conn, $"select * from {Name} where driverId=@driverId order by RequestTime desc Limit 1", parameters.ToArray ()).FirstOrDefault();

					conn.Close ();
				}
			} catch (Exception ex) {
				Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
			}
			return result;
		}
		/// <summary>
		/// A zero ID means the item has never been stored, and insert then assigns its row ID. The
		/// Debug call logs the key fields before either path runs.
		/// </summary>
		public bool Save(DOTTransferLogsData item)
		{
			Evteza.Diagnostics.Logger.Debug (Name, nameof (Save) + "()" , item.ID, item.driverID, item.Method, item.RequestTime, item.Comment);

			if (item.ID == 0)
				return insert (item);
			return update (item);
		}

		protected bool insert(DOTTransferLogsData item)
		{
			bool result = false;

			// string.Format below replaces {0} with the table name. The @-names bind as named
			// parameters, so the order of the Add calls does not matter here.
			string sql = 
@"INSERT INTO [{0}] (driverId,RequestTime,Method,Comment,ELDID,Latitude,Longitude,CompletedTime,Status,Description)
VALUES(@driverId,@requestTime,@method,@comment,@eldID,@latitude,@longitude,@completedTime,@status,@description)";

			using (var conn = new SqliteConnection (db.ConnectionString)) {
				conn.Open ();

				using (var command = conn.CreateCommand ()) {
					command.CommandText =  string.Format( sql , Name);
					command.Parameters.Add(getStringParameter("@driverId", item.driverID));
					command.Parameters.Add(getDateTimeParameter("@requestTime", item.RequestTime));
					command.Parameters.Add(CreateParameter("@method", DbType.Int32, (int)item.Method));
					command.Parameters.Add(getStringParameter("@comment", item.Comment));
					// A null ELDID is sent as an empty string so the NOT NULL column accepts it.
					command.Parameters.Add(CreateParameter("@eldID", DbType.String, item.ELDID ?? ""));
					command.Parameters.Add(CreateParameter("@latitude" ,DbType.Decimal, item.Latitude));
					command.Parameters.Add(CreateParameter("@longitude" ,DbType.Decimal, item.Longitude));
					command.Parameters.Add(getDateTimeParameter("@completedTime", item.CompletedTime));
					command.Parameters.Add(CreateParameter("@status" ,DbType.Int32, (int)item.Status));
					command.Parameters.Add(getStringParameter("@description", item.Description));
					command.Parameters.Add(CreateParameter("@id", DbType.Int32,item.ID));

					try {
						// Result is true only if a row was written. An exception is logged and
						// leaves result false, which also skips reading back the new ID.
						result = command.ExecuteNonQuery () > 0;
					} catch(Exception ex) {
						Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
					}
				}

				if (result) {
					using (var command = conn.CreateCommand ())
					{
						// last_insert_rowid() is tracked per connection, so it has to run on the
						// same open connection as the INSERT to return this row's ID.
						command.CommandText = @"SELECT last_insert_rowid();";
						try
						{
							item.ID =  Convert.ToInt32(command.ExecuteScalar());
						}
						catch (Exception ex)
						{
							Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
						}
					}
				}

				conn.Close ();
			}

			return result;
		}

		/// <summary>
		/// Rewrites every column of the row whose ID equals item.ID. Returns false both when no
		/// such row exists and when the statement throws, so false does not by itself mean an error
		/// occurred.
		/// </summary>
		protected bool update(DOTTransferLogsData item)
		{
			bool result = false;

			string sql = 
@"UPDATE [{0}] SET
driverId      = @driverId     ,
RequestTime   = @requestTime  ,
Method        = @method       ,
Comment       = @comment      ,
ELDID         = @eldID        ,
Latitude      = @latitude     ,
Longitude     = @longitude    ,
CompletedTime = @completedTime,
Status        = @status       ,
Description   = @description
WHERE ID = @id  
";

			using (var conn = new SqliteConnection (db.ConnectionString)) {
				conn.Open ();

				using (var command = conn.CreateCommand ()) {
					command.CommandText =  string.Format( sql , Name);
					command.Parameters.Add(getStringParameter("@driverId", item.driverID));
					command.Parameters.Add(getDateTimeParameter("@requestTime", item.RequestTime));
					command.Parameters.Add(CreateParameter("@method", DbType.Int32, (int)item.Method));
					command.Parameters.Add(getStringParameter("@comment", item.Comment));
					command.Parameters.Add(CreateParameter("@eldID", DbType.String, item.ELDID ?? ""));
					command.Parameters.Add(CreateParameter("@latitude" ,DbType.Decimal, item.Latitude));
					command.Parameters.Add(CreateParameter("@longitude" ,DbType.Decimal, item.Longitude));
					command.Parameters.Add(getDateTimeParameter("@completedTime", item.CompletedTime));
					command.Parameters.Add(CreateParameter("@status" ,DbType.Int32, (int)item.Status));
					command.Parameters.Add(getStringParameter("@description", item.Description));
					command.Parameters.Add(CreateParameter("@id", DbType.Int32,item.ID));

					try {
						result = command.ExecuteNonQuery () > 0;
					} catch(Exception ex) {
						Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
					}
				}

				conn.Close ();
			}

			return result;
		}


		/// <summary>
		/// Deletes requests made before Cyritro.Clock.UtcNow minus keepDays days. For example,
		/// keepDays 30 removes rows more than 30 days old. A negative value moves the cutoff into
		/// the future and deletes more rows. Returns false both when nothing matched and when the
		/// delete failed.
		/// </summary>
		public bool Cleanup(int keepDays)
		{
			bool result = false;

			string sql = 
@"DELETE FROM [{0}] WHERE RequestTime < @oldestTime";

			using (var conn = new SqliteConnection (db.ConnectionString)) {
				conn.Open ();

				using (var command = conn.CreateCommand ()) {
					command.CommandText = string.Format( sql , Name);
					command.Parameters.Add(getDateTimeParameter("@oldestTime", Cyritro.Clock.UtcNow.AddDays(-keepDays)));

					try {
						result = command.ExecuteNonQuery () > 0;
					} catch(Exception ex) {
						Evteza.Diagnostics.Logger.Error(Name, ex.Message, ex.InnerException);
					}
				}

				conn.Close ();
			}

			return result;
		}
    }
}
