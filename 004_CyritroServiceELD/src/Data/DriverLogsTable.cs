/*
 * Stores and queries driver duty log events in the SQLite table tblDriverLogItems. The constructor
 * declares the column schema, Read maps each result row back to an ELDDriverLogItem, and every
 * query or write method opens its own connection from db.ConnectionString and closes it before
 * returning. Save is the single insert-or-update path: Edit and Add look for an existing matching
 * row first and then hand the chosen item to Save. When Save inserts a row, it writes the new row
 * ID back onto the item. Missing-data and write-failure conditions are reported through the shared
 * popup service as TSCode lists.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using Mono.Data.Sqlite;
using Cyritro.Service.ELD;
using System.Diagnostics;
using Cyritro.Service.ELD.ELDDriver;
using Evteza.Diagnostics;
using System.Runtime.Serialization;
using System.IO;
using Evteza;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// The column set declared in the constructor, the field mapping in Read and the parameter
    /// order in Save must all describe the same columns, because SQL here selects with * and binds
    /// positionally.
    /// </summary>
    public class DriverLogsTable : DataObjectContext<ELDDriverLogItem>
    {
        /// <summary>
        /// Resolved once, when the table object is created. It is used for the missing-data report
        /// in checkForMissingData and for the Ts6999 error raised when a Save command fails.
        /// </summary>
        private IPopupService popupService = ServiceContainer.GetService<IPopupService>();

        public DriverLogsTable(SqlDb db)
        {
            this.db = db;
            Name = "tblDriverLogItems";
            // ID is the only column declared with all three flags set. Save treats an item whose
            // ID is 0 as not yet stored and inserts it.
            AddColumn("ID", ColType.Integer, true, true, true, "");
            AddColumn("DriverID", ColType.Text, false, false, false, "");
            AddColumn("CoDriverID", ColType.Text, false, false, false, "");
            AddColumn("VehicleID", ColType.Text, false, false, false, "");
            AddColumn("Status", ColType.Integer, false, false, true, "1");
            AddColumn("StatusTime", ColType.DateTime, false, false, true, "");
            AddColumn("EventOrigin", ColType.Integer, false, false, false, "");
            AddColumn("EventState", ColType.Integer, false, false, false, "");
            AddColumn("RecLock", ColType.Text, false, false, false, "");
            AddColumn("OpMask", ColType.Text, false, false, false, "");
            AddColumn("Latitude", ColType.Text, false, false, false, "0.0");
            AddColumn("Longitude", ColType.Text, false, false, false, "0.0");
            AddColumn("HDOP", ColType.Text, false, false, false, "0");
            AddColumn("Odometer", ColType.Decimal, false, false, false, "");
            AddColumn("EngineHours", ColType.Decimal, false, false, false, "0");
            AddColumn("Trailer1", ColType.Text, false, false, false, "");
            AddColumn("Trailer2", ColType.Text, false, false, false, "");
            AddColumn("Manifest", ColType.Text, false, false, false, "");
            AddColumn("Commodity", ColType.Text, false, false, false, "");
            AddColumn("Shipper", ColType.Text, false, false, false, "");
            AddColumn("CurrentStatus", ColType.Text);
            AddColumn("Timezone", ColType.Text);
            AddColumn("RestTime", ColType.Text);
            AddColumn("ActiveDriverID", ColType.Text);
            AddColumn("DriverType"  , ColType.Text);
            AddColumn("DrivenDistance", ColType.Decimal);
            AddColumn("DiagnosticFlag", ColType.Integer);
            AddColumn("MalfunctionFlag", ColType.Integer);
            AddColumn("Location", ColType.Text);
            AddColumn("LocationType", ColType.Integer);
            AddColumn("ELDId", ColType.Text);
            AddColumn("Note", ColType.Text);
            // The column is spelled Resettype, with a lower-case t, and Read, Save and the SQL
            // strings use that same spelling.
            AddColumn("Resettype", ColType.Text);
            AddColumn("EditType", ColType.Integer, false, false, true, "0");
            AddColumn("EditDate", ColType.DateTime);
            AddColumn("EditorName", ColType.Text);
            AddColumn("OriginalStatus", ColType.Integer, false, false, false, "");
            AddColumn("OriginalStatusTime", ColType.DateTime, false, false, false, "");
            AddColumn("ELDSequence", ColType.Integer);
            AddColumn("SignedTime", ColType.DateTime, false, false, false, "");
        }

        /// <summary>
        /// Text columns go through Convert.ToString, so a NULL cell comes back as an empty string.
        /// StatusTime is converted without a DBNull check, while EditDate, OriginalStatusTime and
        /// SignedTime fall back to DateTime.MinValue when NULL. A NULL CurrentStatus is read as
        /// status 1. Every stored date is re-marked as UTC kind by
        /// SQLiteTable.SetDateTimeKindToUTC.
        /// </summary>
        protected override ELDDriverLogItem Read(DbDataReader r)
        {
            return new ELDDriverLogItem(Convert.ToInt32(r["ID"]), Convert.ToString(r["DriverID"]))
            {
                CoDriverID = Convert.ToString(r["CoDriverID"]),
                VehicleID = Convert.ToString(r["VehicleID"]),
                Status = (StatusCode)Convert.ToInt32(r["Status"]),
                StatusTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["StatusTime"])),
                EventOrigin = (EventRecordOrigin)Convert.ToInt32(r["EventOrigin"]),
                EventState = (EventRecordStatus)Convert.ToInt32(r["EventState"]),
                RecLock = Convert.ToString(r["RecLock"]),
                OpMask = Convert.ToString(r["OpMask"]),
                Latitude = Convert.ToString(r["Latitude"]),
                Longitude = Convert.ToString(r["Longitude"]),
                Satellite_HDOP = Convert.ToString(r["HDOP"]),
                OdometerHectometre = ObjToDecimal(r["Odometer"],0.0M),
                EngineHours = ObjToDecimal(r["EngineHours"], 0.0M),
                Trailer1 = Convert.ToString(r["Trailer1"]),
                Trailer2 = Convert.ToString(r["Trailer2"]),
                Manifest = Convert.ToString(r["Manifest"]),
                Commodity = Convert.ToString(r["Commodity"]),
                Shipper = Convert.ToString(r["Shipper"]),
                CurrentStatus = (StatusCode)Convert.ToInt32(r["CurrentStatus"] != DBNull.Value? r["CurrentStatus"]:"1"),
                Timezone = Convert.ToString(r["Timezone"]),
                RestTime = Convert.ToString(r["RestTime"]),
                ActiveDriverID = Convert.ToString(r["ActiveDriverID"]),
                DriverType = Convert.ToString(r["DriverType"]),
                DrivenDistance = ObjToDecimal(r["DrivenDistance"],0.0M),
                DiagnosticFlag = Convert.ToInt32(r["DiagnosticFlag"]),
                MalfunctionFlag = Convert.ToInt32(r["MalfunctionFlag"]),
                Location = Convert.ToString(r["Location"]),
                LocationType = Convert.ToString(r["LocationType"]),
                ELDId = Convert.ToString(r["ELDId"]),
                Note = Convert.ToString(r["Note"]),
                ResetType = Convert.ToString(r["Resettype"]),
                EditType = (DriverLogEditType)Convert.ToInt32(r["EditType"]),
                EditDate = r["EditDate"] != DBNull.Value? SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["EditDate"])): DateTime.MinValue,
                EditorName = Convert.ToString(r["EditorName"]),
                OriginalStatus = (StatusCode)Convert.ToInt32(r["OriginalStatus"]),
                OriginalStatusTime = r["OriginalStatusTime"] != DBNull.Value? SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["OriginalStatusTime"])): DateTime.MinValue,
                ELDSequence = Convert.ToInt32(r["ELDSequence"]),
                SignedTimeUTC = r["SignedTime"] != DBNull.Value? SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r["SignedTime"])) : DateTime.MinValue
            };
        }

        /// <summary>
        /// Returns rows with EditType 0 and a null or empty DriverID, excluding status 1052,
        /// ordered by time. The window is half-open: from 08:00 to 10:00 includes a row stamped
        /// 08:00 and excludes one stamped 10:00. When the bound vehicle value is NULL, the
        /// VehicleId filter is skipped. On an exception, the error is logged and an empty list is
        /// returned.
        /// </summary>
        public List<ELDDriverLogItem> GetAllLogsByUnauthorizedDriver(DateTime fromDate, DateTime toDate, string vehicleID = null)
        {
            Logger.Debug(this,"GetAllLogsByUnauthorizedDriver()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();

            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    // Named parameters are used here, so @vehicleId can be tested twice in the SQL
                    // with a single binding.
                    result = Select(conn, $"select * from {Name} \r\nwhere EditType = 0 AND [StatusTime] >= @fromTime and [StatusTime] < @toTime \r\nAND ([DriverID] is null or [DriverID] = '') AND [Status] Not in (1052) \r\nAND (@vehicleId is null OR VehicleId = @vehicleId) order by StatusTime asc", CreateParameter("@fromTime", DbType.DateTime, fromDate), CreateParameter("@toTime", DbType.DateTime, toDate),getStringParameter("@vehicleId",vehicleID));
                    conn.Close();
                }
            }
            catch (Exception e){ Logger.Error("DriverLogsTable", e.Message, e.InnerException); }
            return result;
        }

        /// <summary>
        /// Has the same driverless filter as GetAllLogsByUnauthorizedDriver but applies no EditType
        /// or vehicle restriction. The ? placeholders bind in order: first the start time, then the
        /// end time.
        /// </summary>
        public List<ELDDriverLogItem> GetUnauthorizedDriverLogsByTimeRange(DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND ([DriverID] is null or [DriverID] = '') AND [Status] Not in (1052) order by StatusTime asc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); }
            return result;
        }

        /// <summary>
        /// Selects the driver's rows with EventOrigin 3, EventState 3 and EditType 1 or 2 inside
        /// the half-open window, with no ordering. GetSuggestedEditDriverLogsCount uses the
        /// identical filter, so a change here should be made there too.
        /// </summary>
        public List<ELDDriverLogItem> GetSuggestedEditLogs(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this,"GetSuggestedEditLogs()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? AND (EventOrigin = 3 AND EventState = 3) AND (EditType in (1,2))", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); }
            return result;
        }

        /// <summary>
        /// Pairs each EditType 0 row of status 1036 with the earliest row of status 1035 at the
        /// same or a later time. Both rows must have a NULL DriverID, and their vehicles must match
        /// or either vehicle must be NULL. Only pairs that overlap the window are counted. Example:
        /// a start at 08:00 ending at 09:30 is counted for a 09:00–10:00 window, while a start with
        /// no matching end is never counted. Returns 0 on error.
        /// </summary>
        public int GetUnauthorizedDriverLogsCount(DateTime fromDate, DateTime toDate, string vehicleId = null)
        {
            int count = 0;
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        // The inner subquery picks endID for each start row through its
                        // correlation on li1. The outer WHERE then keeps starts at or before
                        // @toTime whose end is at or after @fromTime. Because Count runs over that
                        // derived table, the query yields one row, and ExecuteScalar reads it.
                        cmd.CommandText = $@"SELECT DISTINCT Count(L3.startId) FROM (
    SELECT li1.ID as startId,
        (SELECT ID FROM {Name} li2 
            WHERE Li2.StatusTime >= li1.StatusTime
            AND (Li1.Status = 1036 AND Li2.Status = 1035)
            AND (Li2.DriverID is null AND Li1.DriverID is null)
            AND (Li2.VehicleID = Li1.VehicleID or Li1.VehicleID is null or Li2.VehicleId is null)
            AND Li2.EditType = 0 ORDER BY Li2.StatusTime ASC Limit 1) as endID
    FROM {Name} as li1 
    Left JOIN tblDriverLogItems as L2 ON endId = L2.Id 
    WHERE li1.Status = 1036 
    AND li1.StatusTime <= @toTime 
    AND Li1.EditType = 0
    AND (endId is not null AND L2.StatusTime >= @fromTime) 
    AND (@vehicleId is null OR li1.VehicleId=@vehicleId)
    ORDER BY li1.StatusTime ) 
as L3 ";
                        cmd.Parameters.Add(CreateParameter("@fromTime", DbType.DateTime, fromDate));
                        cmd.Parameters.Add(CreateParameter("@toTime", DbType.DateTime, toDate));
                        cmd.Parameters.Add(getStringParameter("@vehicleId",vehicleId));

                        count = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return count;
        }

        /// <summary>
        /// Counts rows with the same filter as GetSuggestedEditLogs. Positional binding order is
        /// start time, end time, then driver ID. Returns 0 if the query throws.
        /// </summary>
        public int GetSuggestedEditDriverLogsCount(string driverID, DateTime fromDate, DateTime toDate)
        {
            int count = 0;
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = $"select Count(*) from {Name} where [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? AND (EventOrigin = 3 AND EventState = 3) AND (EditType in (1,2))";
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, fromDate));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, toDate));
                        cmd.Parameters.Add(CreateParameter(DbType.String, driverID));

                        count = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return count;
        }

        /// <summary>
        /// Returns the driver's rows with EventState 1 in the half-open window, oldest first. Rows
        /// in other event states, such as the state 2 set by SetLogItemChangedInactive, are left
        /// out.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsByStatusTimeRange(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this,"GetDriverLogsByStatusTimeRange()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where EventState = 1 AND [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? order by StatusTime asc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// Works like GetDriverLogsByStatusTimeRange but keeps only the statuses listed in the IN
        /// clause. That list is close to, but not identical with, the one in GetDriverLogGraphData.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsByStatusTimeRangeForCalculation(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this,"GetDriverLogsByStatusTimeRange()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where EventState = 1 AND [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? AND [Status] in (1001,1002,1003,1004,1019,1031,1035,1036,1066,1067,1082,1083,1050,1051,1085) order by StatusTime asc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// Matches one exact status for the driver among EditType 0 rows in the half-open window.
        /// The status is bound as an Int32 through its enum value.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsByStatusAndTimeRange(string driverId , DateTime statusTimeFrom, DateTime statusTimeTo, StatusCode status)
        {
            Logger.Debug(this,"GetDriverLogsByStatusTimeRange()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"SELECT * FROM {Name} WHERE EditType = 0 AND [StatusTime] >= ? AND [StatusTime] < ? AND [DriverID] = ? AND [Status] = ? ORDER BY StatusTime ASC", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId), CreateParameter(DbType.Int32, (int)status));
                    
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// The DriverID condition accepts rows that belong to this driver and also rows with no
        /// driver at all. Results are newest first, unlike most queries here.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverUnauthorizedDrivingOrLogoutLogsByTimeRange(string driverId , DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this,"GetLogsByStatusAndTimeRange()");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"SELECT * FROM {Name} WHERE EditType = 0 AND [StatusTime] >= ? AND [StatusTime] < ? AND ([DriverID] is null or [DriverID] = '' or [DriverID] = ?) AND [Status] in (1006,1035,1036) ORDER BY StatusTime desc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId));
                    
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// The window here is open at the start and closed at the end (&gt; from, &lt;= to). With
        /// 00:00–24:00, a signature stamped exactly 00:00 is excluded and one stamped 24:00 is
        /// included. Only EditType 0 rows with the Signature status are returned.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsSignaturesStatusTimeRange(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where EditType = 0 AND [StatusTime] > ? and [StatusTime] <= ? AND [DriverID] = ? AND [Status] = ? order by StatusTime asc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId), CreateParameter(DbType.Int16 , (int)StatusCode.Signature));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("DriverLogsTable", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// The caller supplies the SQL. Its first positional parameter must take the driver ID and
        /// its second the start time. Each row becomes an ELDDriverTimeSpan. When merging is on, a
        /// span that starts at or before the previous kept span's end is passed to Combine on that
        /// span instead of being added. Example: 08:00–10:00 followed by 09:30–11:00, or by
        /// 10:00–11:00, is merged. Only consecutive rows are compared, so the query should order
        /// spans by start time. Returns null, not an empty list, on error.
        /// </summary>
        public List<ELDDriverTimeSpan> GetDriverLogSpansAfterDate(string driverId, DateTime statusTimeFrom, string query, bool mergeOverlaps = true)
        {
            Logger.Debug(this,"GetDriverLogSpansAfterDate()");
            List<ELDDriverTimeSpan> result = new List<ELDDriverTimeSpan>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = query;
                        cmd.Parameters.Add(CreateParameter(DbType.String, driverId));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, statusTimeFrom));

                        using (SqliteDataReader dr = cmd.ExecuteReader())
                        {
                            ELDDriverTimeSpan last = null;
                            while(dr.Read())
                            {
                                ELDDriverTimeSpan span = new ELDDriverTimeSpan(dr);
                                if (!mergeOverlaps || last == null || last.EndStatusTime < span.StartStatusTime)
                                {
                                    result.Add(last = span);
                                }
                                else
                                {
                                    last.Combine(span);
                                }
                                
                            }
                            dr.Close();
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); result = null; }
            return result;
        }
        /// <summary>
        /// Skips rows with EventState 2 and the status codes in the NOT IN list. The result starts
        /// as null, so an exception makes the method return null.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsWithoutSignatureSummarysStatusTimeRange(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this,"GetDriverLogsWithoutSignatureSummarysStatusTimeRange()", driverId, statusTimeFrom, statusTimeTo);
            List<ELDDriverLogItem> result = null;
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, $"select * from {Name} where [EventState] != 2 AND [StatusTime] >= ? and [StatusTime] < ? AND [DriverID] = ? AND [Status] not in (8,9,1008,1009,1052) order by StatusTime asc", CreateParameter(DbType.DateTime, statusTimeFrom), CreateParameter(DbType.DateTime, statusTimeTo), CreateParameter(DbType.String, driverId));

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); }
            return result;
        }

        public List<ELDDriverLogItem> GetDriverLogGraphData(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            List<ELDDriverLogItem> result = null;
            try
            {
                DbParameter fromDate = CreateParameter(DbType.DateTime, statusTimeFrom);
                fromDate.ParameterName = "@fromTime";
                DbParameter toDate = CreateParameter(DbType.DateTime, statusTimeTo);
                toDate.ParameterName = "@untilTime";
                DbParameter dId = CreateParameter(DbType.String, driverId);
                dId.ParameterName = "@driverId";
                string query  = $@"select * from (select * from {Name} where[StatusTime] < @fromTime AND [DriverID] = @driverId AND [Status] in (1001,1002,1003,1004,1031,1035,1036,1066,1067,1082,1083,1050,1051,1054,1055,1085) order by StatusTime desc Limit 1)
UNION ALL
select * from {Name} where [StatusTime] >= @fromTime and[StatusTime] < @untilTime AND[DriverID] = @driverId AND[Status] in (1001,1002,1003,1004,1031,1035,1036,1066,1067,1082,1083,1050,1051,1054,1055,1085) order by StatusTime asc";
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    result = Select(conn, query, fromDate, toDate, dId);

                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); }
            return result;
        }
        /// <summary>
        /// Latitude and longitude are compared as exact strings. The caller must pass the same text
        /// form that Save stored, such as "0.0" rather than "0". Only active rows whose Location is
        /// NULL or empty are returned.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogsWithNoLocation(DateTime statusTimeFrom, DateTime statusTimeTo, string latitude, string longitude)
        {
            Logger.Debug(this,"GetDriverLogsWithNoLocation");
            List<ELDDriverLogItem> result = new List<ELDDriverLogItem>();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();

                    DbParameter StatusTimeFrom = CreateParameter(DbType.DateTime, statusTimeFrom);
                    StatusTimeFrom.ParameterName = "@statusTimeFrom";
                    DbParameter StatusTimeTo = CreateParameter(DbType.DateTime, statusTimeTo);
                    StatusTimeTo.ParameterName = "@statusTimeTo";
                    DbParameter Latitude = CreateParameter(DbType.String, latitude);
                    Latitude.ParameterName = "@latitude";
                    DbParameter Longitude = CreateParameter(DbType.String, longitude);
                    Longitude.ParameterName = "@longitude";
                    string sqlStr = $"SELECT * FROM {Name} WHERE EventState = 1 AND [StatusTime] >= @statusTimeFrom AND [StatusTime] < @statusTimeTo AND [Latitude] = @latitude AND [Longitude] = @longitude AND ([Location] IS NULL OR [Location] = '') ORDER BY StatusTime ASC";
                    DbParameter[] inputParameters = new DbParameter[] { StatusTimeFrom, StatusTimeTo, Latitude, Longitude };
                    result = Select(conn, sqlStr, inputParameters);
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error("GetDriverLogsWithNoLocation", ex.Message, ex.InnerException); }
            return result;
        }

        /// <summary>
        /// The 24-hour window is measured back from Clock.UtcNow at call time and has no upper
        /// bound. This method has no try/catch, so database exceptions reach the caller.
        /// </summary>
        public List<ELDDriverLogItem> GetLast24HoursDrivingLogsForPowerCompliance()
        {
            Logger.Debug(this, "GetLast24HoursDrivingLogsForPowerCompliance()");
            List<ELDDriverLogItem> result = null;
           
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                result = Select(conn, $"select * from {this.Name} where EditType = 0 AND [StatusTime] >= ? AND [Status] in (1002,1003,1035,1036) order by StatusTime asc", CreateParameter(DbType.DateTime, Clock.UtcNow.AddHours(-24)));
                conn.Close();
            }
            
            return result;
        }

        /// <summary>
        /// Uses SELECT EXISTS, which yields 0 or 1, so the result is true only when at least one
        /// qualifying row exists. Only a NULL Location counts here; an empty string does not. The
        /// table name is written literally and matches the Name set in the constructor.
        /// </summary>
        public bool DoDriverLogsHaveLocationError(string driverId, DateTime statusTimeFrom, DateTime statusTimeTo)
        {
            Logger.Debug(this, "DoDriverLogsHaveLocationError", driverId, statusTimeFrom, statusTimeTo);
            bool result = false;
            try
            {
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand()) 
                    { 
                        cmd.CommandText = $"SELECT EXISTS(SELECT 1 FROM tblDriverLogItems WHERE [StatusTime] >= ? AND [StatusTime] < ? AND [DriverID] = ? AND [Status] NOT IN (8,9,1008,1009,1052) AND [Location] IS NULL LIMIT 1)";
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, statusTimeFrom));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, statusTimeTo));
                        cmd.Parameters.Add(CreateParameter(DbType.String, driverId));
                        result = Convert.ToInt32(cmd.ExecuteScalar()) == 1;
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { Logger.Error(Name, ex); }            
            return result;
        }

        #region For Logging
        /// <summary>
        /// FirstOrDefault gives null when no row has that ID. Exceptions are not caught here.
        /// </summary>
        public ELDDriverLogItem GetDriverLogItemByID(int Id)
        {
            Logger.Debug(this,"GetDriverLogItemByID()");
            List<ELDDriverLogItem> result = null;

            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                result = Select(conn, $"select * from {Name} where [ID] = ?", CreateParameter(DbType.Int32, Id));
                conn.Close();
            }
            return result.FirstOrDefault();
        }

        /// <summary>
        /// Matches StatusTime exactly, to the stored precision, together with status and driver.
        /// The ordering has no effect, since every returned row shares the same time.
        /// </summary>
        public List<ELDDriverLogItem> GetDriverLogItemByStatusAndTime(string driverId, DateTime statusTime, StatusCode status)
        {
            Logger.Debug(this,"GetDriverLogItemByStatusAndTime()");
            List<ELDDriverLogItem> result = null;
            
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                result = Select(conn, $"select * from {Name} where [StatusTime] = ? and [Status] = ? AND [DriverID] = ? order by StatusTime asc", CreateParameter(DbType.DateTime, statusTime), CreateParameter(DbType.Int32, (int)status), CreateParameter(DbType.String, driverId));
                conn.Close();
            }
            return result;
        }
        /// <summary>
        /// Returns the most recent row of status 1001–1004 at or before statusTime, or null if
        /// there is none. Unless includeAssignedUnassignedDriving is set, rows whose OriginalStatus
        /// is 1036 are skipped. Rows with a NULL OriginalStatus also fail the &lt;&gt; test in SQL
        /// and are skipped too.
        /// </summary>
        public ELDDriverLogItem GetDriverDutyLogItemAtTime(string driverId, DateTime statusTime, bool includeAssignedUnassignedDriving = false)
        {
            Logger.Debug(this,"GetDriverLogItemAtTime()");
            ELDDriverLogItem log = null;

            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                // The optional OriginalStatus clause is spliced into the SQL text from a fixed
                // literal. The two ? parameters stay in order: time first, then driver ID.
                log = Select(conn, $"select * from {Name} where [StatusTime] <= ? and [DriverID] = ? \r\nand [Status] in (1001,1002,1003,1004){(!includeAssignedUnassignedDriving?" and [OriginalStatus] <> 1036":"")} order by StatusTime DESC limit 1", CreateParameter(DbType.DateTime, statusTime), CreateParameter(DbType.String, driverId)).FirstOrDefault();
                conn.Close();
            }
            return log ;
        }
        
        /// <summary>
        /// Matches an exact time and status across all drivers.
        /// </summary>
        public List<ELDDriverLogItem> GetLogItemsByStatusAndTime(DateTime statusTime, StatusCode status)
        {
            Logger.Debug(this,"GetDriverLogItemByStatusAndTime()");
            List<ELDDriverLogItem> result = null;
            
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                result = Select(conn, $"select * from {Name} where [StatusTime] = ? and [Status] = ? order by StatusTime asc", CreateParameter(DbType.DateTime, statusTime), CreateParameter(DbType.Int32, (int)status));
                conn.Close();
            }
            return result;
        }
        #endregion

        /// <summary>
        /// An ID of 0 is treated as an unsaved item, so no update runs and the method returns
        /// false. It returns true when at least one row's Note changed. Execution errors are logged
        /// and reported as false.
        /// </summary>
        public bool UpdateLogItemComment(int logItemId , string comment)
        {
            int commentUpdated = 0;
            if (logItemId != 0)
            {
                DbParameter lid = CreateParameter(DbType.Int32, logItemId);
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = $"update [{Name}] set [Note] = ? where [ID]= ?";
                        cmd.Parameters.Add(getStringParameter(comment));
                        cmd.Parameters.Add(lid);
                        try
                        {
                            commentUpdated = cmd.ExecuteNonQuery();
                        }
                        catch (Exception e) { Logger.Error("DriverLogsTable", "UpdateLogItemComment", e.Message, e.InnerException); }
                    }
                    conn.Close();
                }
            }
            return commentUpdated > 0;
        }

        /// <summary>
        /// Follows the same rules as UpdateLogItemComment but writes the Location column.
        /// </summary>
        public bool UpdateLogItemLocation(int logItemId, string location)
        {
            int locationUpdated = 0;
            if (logItemId != 0)
            {
                DbParameter lid = CreateParameter(DbType.Int32, logItemId);
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = $"update [{Name}] set [Location] = ? where [ID]= ?";
                        cmd.Parameters.Add(getStringParameter(location));
                        cmd.Parameters.Add(lid);
                        try
                        {
                            locationUpdated = cmd.ExecuteNonQuery();
                        }
                        catch (Exception e) { Logger.Error("DriverLogsTable", "UpdateLogItemLocation", e.Message, e.InnerException); }
                    }
                    conn.Close();
                }
            }
            return locationUpdated > 0;
        }

        /// <summary>
        /// Marks rows as EventState 2 when they match the given time and status either as current
        /// values or as original values. This catches a row that was later edited away from its
        /// original status. Returns true if any row changed.
        /// </summary>
        public bool SetLogItemChangedInactive(string driverId, DateTime originalStatusTime, StatusCode originalStatus)
        {
            int inactiveUpdated = 0;            
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                DbParameter stTm = CreateParameter(DbType.DateTime, originalStatusTime);
                stTm.ParameterName = "@statustime";
                DbParameter code = CreateParameter(DbType.Int32, (int)originalStatus);
                code.ParameterName = "@status";
                DbParameter dId = CreateParameter(DbType.String, driverId);
                dId.ParameterName = "@driverId";
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"update [{Name}] set [EventState] = 2 where (([StatusTime] = @statustime AND [Status] = @status) OR ([OriginalStatusTime] = @statustime AND [OriginalStatus] = @status)) AND [DriverID] = @driverId";
                    cmd.Parameters.Add(stTm);
                    cmd.Parameters.Add(code);
                    cmd.Parameters.Add(dId);
                    try
                    {
                        inactiveUpdated = cmd.ExecuteNonQuery();
                    }
                    catch (Exception te) { Logger.Error("DriverLogsTable", "SetLogItemChangedInactive", te.Message, te.InnerException); }
                }
                conn.Close();
            }
            return inactiveUpdated > 0;
        }

        /// <summary>
        /// An ID of 0 means insert; any other ID updates that row. Both SQL forms bind 39 value
        /// parameters in the same column order. The update then adds the ID as the 40th parameter
        /// for its WHERE clause. After a successful insert, the new row ID is written back to
        /// item.ID. When checkMissingItems is true, the missing-data report is raised before the
        /// write.
        /// </summary>
        public void Save(ELDDriverLogItem item, bool checkMissingItems = true)
        {
            Logger.Debug(this,"Save()", item.ID, item.DriverID, item.Status, item.StatusTime);
            bool newItem = false;
            string sqlStr;

            if (item.ID != 0)
            {
                sqlStr = $@"update [{Name}] SET 
  [DriverID] = ?
  ,[CoDriverID] = ?
  ,[VehicleID] = ?
  ,[Status] = ?
  ,[StatusTime] = ?
  ,[EventOrigin] = ?
  ,[EventState] = ?
  ,[RecLock] = ?
  ,[OpMask] = ?
  ,[Latitude] = ?
  ,[Longitude] = ?
  ,[HDOP] = ?
  ,[Odometer] = ?
  ,[EngineHours] = ?
  ,[Trailer1] = ?
  ,[Trailer2] = ?
  ,[Manifest] = ?
  ,[Commodity] = ?
  ,[Shipper] = ?
  ,[CurrentStatus] = ?
  ,[Timezone] = ?
  ,[RestTime] = ?
  ,[ActiveDriverID] = ?
  ,[DriverType]  = ?
  ,[DrivenDistance] = ?
  ,[DiagnosticFlag] = ?
  ,[MalfunctionFlag] = ?
  ,[Location] = ?
  ,[LocationType] = ?
  ,[ELDId] = ?
  ,[Note] = ?
  ,[Resettype] = ?
  ,[EditType] = ?
  ,[EditDate] = ?
  ,[EditorName] = ?
  ,[OriginalStatus] = ?
  ,[OriginalStatusTime] = ?
  ,[ELDSequence] = ? 
  ,[SignedTime] = ?
WHERE [ID] = ?;"; 
            }
            else
            {
                newItem = true;
                sqlStr = $@"insert into {Name} (
[DriverID]          
,[CoDriverID]        
,[VehicleID]
,[Status]            
,[StatusTime]        
,[EventOrigin]       
,[EventState]        
,[RecLock]           
,[OpMask]            
,[Latitude]          
,[Longitude]         
,[HDOP]              
,[Odometer]          
,[EngineHours]       
,[Trailer1]          
,[Trailer2]          
,[Manifest]          
,[Commodity]         
,[Shipper]           
,[CurrentStatus]     
,[Timezone]          
,[RestTime]          
,[ActiveDriverID]    
,[DriverType]        
,[DrivenDistance]    
,[DiagnosticFlag]    
,[MalfunctionFlag]   
,[Location]          
,[LocationType]      
,[ELDId]             
,[Note]              
,[Resettype]         
,[EditType]          
,[EditDate]          
,[EditorName]        
,[OriginalStatus]    
,[OriginalStatusTime]
,[ELDSequence] 
,[SignedTime]        
) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"; 
            }
            // The ID parameter is built before the connection opens but is added only on the
            // update path, because the insert SQL has no placeholder for it.
            int affected = 0;
            DbParameter ID = CreateParameter(DbType.Int32, item.ID);
            using (DbConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sqlStr;
                    // Only a NullReferenceException is caught while parameters are built. The next
                    // block executes the command either way.
                    try
                    {
                        if (checkMissingItems)
                        {
                            checkForMissingData(item);
                        }
                        cmd.Parameters.Add(getStringParameter(item.DriverID));
                        cmd.Parameters.Add(getStringParameter(item.CoDriverID));
                        cmd.Parameters.Add(getStringParameter(item.VehicleID));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.Status));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, item.StatusTime));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.EventOrigin));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.EventState));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.RecLock));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.OpMask));
                        cmd.Parameters.Add(getStringParameter(item.Latitude));
                        cmd.Parameters.Add(getStringParameter(item.Longitude));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Satellite_HDOP));
                        cmd.Parameters.Add(CreateParameter(DbType.Decimal, item.OdometerHectometre));
                        cmd.Parameters.Add(CreateParameter(DbType.Decimal, item.EngineHours));
                        cmd.Parameters.Add(getStringParameter(item.Trailer1));
                        cmd.Parameters.Add(getStringParameter(item.Trailer2));
                        cmd.Parameters.Add(getStringParameter(item.Manifest));
                        cmd.Parameters.Add(getStringParameter(item.Commodity));
                        cmd.Parameters.Add(getStringParameter(item.Shipper));
                        // CurrentStatus is stored as the text of its integer value. Read parses
                        // that text back through Convert.ToInt32.
                        cmd.Parameters.Add(getStringParameter(((int)item.CurrentStatus).ToString()));
                        cmd.Parameters.Add(getStringParameter(item.Timezone));
                        cmd.Parameters.Add(getStringParameter(item.RestTime));
                        cmd.Parameters.Add(getStringParameter(item.ActiveDriverID));
                        cmd.Parameters.Add(getStringParameter(item.DriverType));
                        cmd.Parameters.Add(CreateParameter(DbType.Decimal, item.DrivenDistance));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, item.DiagnosticFlag));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, item.MalfunctionFlag));
                        cmd.Parameters.Add(getStringParameter(item.Location));
                        cmd.Parameters.Add(getStringParameter(item.LocationType));
                        cmd.Parameters.Add(getStringParameter(item.ELDId));
                        cmd.Parameters.Add(getStringParameter(item.Note));
                        cmd.Parameters.Add(getStringParameter(item.ResetType));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.EditType));
                        // The three optional dates go through getDateTimeParameter rather than
                        // CreateParameter. Read maps a NULL in these columns to DateTime.MinValue.
                        cmd.Parameters.Add(getDateTimeParameter(item.EditDate));
                        cmd.Parameters.Add(getStringParameter(item.EditorName));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.OriginalStatus));
                        cmd.Parameters.Add(getDateTimeParameter(item.OriginalStatusTime));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, item.ELDSequence));
                        cmd.Parameters.Add(getDateTimeParameter(item.SignedTimeUTC));
                        if(!newItem)
                        {
                            cmd.Parameters.Add(ID);
                        }                            
                    }
                    catch (NullReferenceException e) { Logger.Error("DriverLogsTable", e.Message, e.InnerException); }
                    try
                    {
                        affected = cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Error("DriverLogsTable", e.Message, e.InnerException);
                        // A failed write is logged and raised to the user as code Ts6999 in error
                        // state. The exception does not reach the caller.
                        popupService.Popup<List<TSCode>>("Diagnostics.DataRecording", new List<TSCode> { new TSCode { Code = "Ts6999", InErrorState = true } });
                    }
                }
                // last_insert_rowid is tracked per SQLite connection, so it must be read on the
                // same connection that ran the insert, before that connection closes.
                if (newItem && affected != 0) { item.ID = GetLastInsertedId(conn); }
                conn.Close();
            }
        }

        /// <summary>
        /// Returns 0 if the query fails, which leaves an inserted item with ID 0.
        /// </summary>
        private int GetLastInsertedId(DbConnection conn)
        {
            int lastInsertedId = 0;
            try
            {
                using (DbCommand command = conn.CreateCommand())
                {
                    command.CommandText = "select last_insert_rowid()";
                    lastInsertedId = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception e) { Logger.Error("DriverLogsTable.GetLastInsertedId()", e.Message, e.InnerException); }
            return lastInsertedId;
        }

        /// <summary>
        /// IDs of 0 are ignored and return false. The connection is disposed by the using block,
        /// with no explicit Close.
        /// </summary>
        public bool Delete(int id)
        {
            int deleted = 0;

            if (id != 0)
            {
                DbParameter delID = CreateParameter(DbType.Int32, id);

                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    if (conn.State != System.Data.ConnectionState.Open) { conn.Open(); }
                    
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = $"delete from {Name} where ID=?";
                        cmd.Parameters.Add(delID);
                        try
                        {
                            deleted = cmd.ExecuteNonQuery();
                        }
                        catch (Exception e) { Logger.Error("DriverLogsTable", "Delete", e.Message, e.InnerException); }
                    }

                }
            }

            return deleted > 0;
        }

        /// <summary>
        /// The cutoff is clamped so nothing newer than ten days ago is removed. Example: if now is
        /// the 20th at 12:00 and untilDate is the 15th, the cutoff becomes the 10th at 11:59. Rows
        /// at or before that time are deleted, across all drivers.
        /// </summary>
        public bool DeleteOlderThan(DateTime untilDate)
        {
            int deleted = 0;
            if (untilDate > Clock.UtcNow.AddDays(-10))
            {
                untilDate = Clock.UtcNow.AddDays(-10).AddMinutes(-1); // Make sure we never delete anything within the 10 day window
            }
            DbParameter delDate = CreateParameter(DbType.DateTime, untilDate);
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                if (conn.State != System.Data.ConnectionState.Open) { conn.Open(); }

                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"delete from {Name} where [StatusTime]<=?";
                    cmd.Parameters.Add(delDate);
                    try
                    {
                        deleted = cmd.ExecuteNonQuery();
                    }
                    catch (Exception e) { Logger.Error("DriverLogsTable", "DeleteOlderThan", e.Message, e.InnerException); }
                }

            }

            return deleted > 0;
        }

        /// <summary>
        /// Deletes every row for the driver, whatever its time or state. Returns true if any row
        /// was removed.
        /// </summary>
        public bool DeleteByDriverId(string driverId)
        {
            int deleted = 0;
            DbParameter delID = CreateParameter(DbType.String, driverId);
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                if (conn.State != System.Data.ConnectionState.Open) { conn.Open(); }

                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"delete from {Name} where [DriverID]=?";
                    cmd.Parameters.Add(delID);
                    try
                    {
                        deleted = cmd.ExecuteNonQuery();
                    }
                    catch (Exception e) { Logger.Error("DriverLogsTable", "DeleteByDriverId", e.Message, e.InnerException); }
                }

            }

            return deleted > 0;
        }

        /// <summary>
        /// Each check always adds its code together with its error state, so the popup also learns
        /// which values are present. Engine hours are not checked for driver-entered events. A zero
        /// or negative odometer or engine hours value counts as missing.
        /// </summary>
        private void checkForMissingData(ELDDriverLogItem item)
        {
            // The popup runs on every checked save, even when no code is in error.
            List<TSCode> tSCodes = new List<TSCode>();

            if (item.EventOrigin != EventRecordOrigin.ManualByDriver)
            {
                // Engine hours of 0 or less raise Ts1001, but only for events not entered manually
                // by the driver.
                addTsCode("Ts1001", item.EngineHours <= 0, ref tSCodes);
            }
            addTsCode("Ts1002",string.IsNullOrEmpty(item.Latitude),ref tSCodes);
            addTsCode("Ts1003", string.IsNullOrEmpty(item.Longitude), ref tSCodes);
            addTsCode("Ts1000", item.OdometerHectometre <= 0, ref tSCodes);

            popupService.Popup<List<TSCode>>("Diagnostics.DataRecording", tSCodes);
        }

        private void addTsCode(string code, bool inErrorState, ref List<TSCode> tsCodes)
        {
            TSCode tSCode = new TSCode();
            tSCode.Code = code;
            tSCode.InErrorState = inErrorState;
            tsCodes.Add(tSCode);
        }

        /// <summary>
        /// Delete item in db matching original data
        /// </summary>
        internal bool Delete(ELDDriverLogsMessage eldDriverLogsMessage)
        {
            int affected = 0;
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"delete from {Name} where [DriverID] = ? and [OriginalStatus] = ? and [OriginalStatusTime] = ?";
                    cmd.Parameters.Add(getStringParameter(eldDriverLogsMessage.DriverID));
                    cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)eldDriverLogsMessage.OriginalStatus));
                    cmd.Parameters.Add(getDateTimeParameter(eldDriverLogsMessage.OriginalStatusTime));
                    affected = cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            return affected > 0;
        }

        /// <summary>
        /// Looks up the stored row for the message's original status and time, matching either the
        /// original or the current columns. For statuses 1035 and 1036, rows with no driver also
        /// match. If nothing matches, the message is inserted through Save with no missing-data
        /// check. Otherwise a copy of the first match gets the edited values and is saved over the
        /// same ID. Returns false only when the edited copy equals the stored row.
        /// </summary>
        internal bool Edit(ELDDriverLogsMessage eldDriverLogsMessage)
        {
            Logger.Debug(this,"Edit()");
            bool checkMissingData = false;
            List<ELDDriverLogItem> records;
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                string sqlStr;
                List<DbParameter> inputPrams = new List<DbParameter>();
                // @driverId, @statusTime and @status each appear more than once, so named
                // parameters are used instead of positional ones.
                sqlStr = $@"SELECT * FROM {Name} WHERE ([DriverID] = @driverId OR (@status in (1035,1036) AND ([DriverID] is NULL OR DriverID = ''))) 
AND (([OriginalStatusTime]= @statusTime AND [OriginalStatus] = @status) 
OR ([StatusTime]= @statusTime AND [Status] = @status))";
                inputPrams.Add(CreateParameter("@driverId", DbType.String, eldDriverLogsMessage.DriverID));
                // Looks up by OriginalStatusTime and OriginalStatus from the message, not by its
                // new StatusTime, which may already differ.
                inputPrams.Add(getDateTimeParameter("@statusTime", eldDriverLogsMessage.OriginalStatusTime));
                inputPrams.Add(CreateParameter("@status", DbType.Int32, (int)eldDriverLogsMessage.OriginalStatus));

                records = Select(conn, sqlStr, inputPrams.ToArray());

                conn.Close();
            }
            
            if (!(records.Count > 0))//not found an item which is already saved
            {
                Save(eldDriverLogsMessage, checkMissingData);
                return true;
            }
            else
            {
                ELDDriverLogItem record = records.ElementAt(0);
                {
                    // A serialized deep copy keeps record untouched, so the later Equals test can
                    // compare the stored state with the edited one.
                    ELDDriverLogItem item = this.DeepCopy<ELDDriverLogItem>(record);
                    item.Status = eldDriverLogsMessage.Status;
                    item.StatusTime = eldDriverLogsMessage.StatusTime;

                    item.EditorName = eldDriverLogsMessage.EditorName;
                    item.EditDate = eldDriverLogsMessage.EditDate;

                    // A location already on the stored row is kept; the message's location fills
                    // it only when it is empty.
                    if(string.IsNullOrEmpty(item.Location))
                    {
                        item.Location = eldDriverLogsMessage.Location;
                    }
                    
                    item.Note = eldDriverLogsMessage.Note;
                    item.Trailer1 = eldDriverLogsMessage.Trailer1;
                    item.Trailer2 = eldDriverLogsMessage.Trailer2;
                    item.Manifest = eldDriverLogsMessage.Manifest;
                    item.Commodity = eldDriverLogsMessage.Commodity;
                    item.Shipper = eldDriverLogsMessage.Shipper;
                    item.DrivenDistance = eldDriverLogsMessage.DrivenDistance;                    
                    item.OdometerHectometre = eldDriverLogsMessage.OdometerHectometre;
                    item.EventOrigin = eldDriverLogsMessage.EventOrigin;
                    item.EventState = eldDriverLogsMessage.EventState;
                    item.EngineHours = eldDriverLogsMessage.EngineHours;
                    item.SignedTimeUTC = eldDriverLogsMessage.SignedTimeUTC;
                    item.EditType = eldDriverLogsMessage.EditType;
                    item.DriverID = eldDriverLogsMessage.DriverID;
                    item.VehicleID = eldDriverLogsMessage.VehicleID;
                    //if driving log item is turned inactivated, then values need to be restored to original state from driver interface
                    if (eldDriverLogsMessage.EventState == EventRecordStatus.InactiveChanged && eldDriverLogsMessage.EventOrigin == EventRecordOrigin.ManualByDriver && (eldDriverLogsMessage.OriginalStatus == StatusCode.UnauthorizedOnDuty || eldDriverLogsMessage.OriginalStatus == StatusCode.UnauthorizedDriving))
                    {
                        item.Status = record.OriginalStatus;
                        item.StatusTime = record.OriginalStatusTime;
                        item.EditType = DriverLogEditType.NONE;
                        item.DriverID = null;
                        item.CoDriverID = null;
                        item.EventOrigin = EventRecordOrigin.AutoByELD;
                        item.EventState = EventRecordStatus.Active;
                    }
                    // Nothing is written when Equals reports the copy identical to the stored row.
                    if (record.Equals(item))
                        return false;
                    // The copy keeps the stored row's nonzero ID, so Save runs an update. The
                    // missing-data check applies only to an active row whose EditType is not NONE.
                    Save(item, item.EditType != DriverLogEditType.NONE && item.EventState == EventRecordStatus.Active);
                    return true;
                }
            }
        }

        /// <summary>
        /// Inserts the message unless it duplicates a stored row or is itself InactiveChanged. A
        /// duplicate has the same driver, or no driver on the same vehicle, plus the same state,
        /// status and time. When the message state is 1, an EditType 2 row whose original status
        /// and time equal the message's also counts. Returns true only when a row is inserted.
        /// </summary>
        internal bool Add(ELDDriverLogsMessage eldDriverLogsMessage)
        {
            Logger.Debug(this,"Add()");
            bool checkMissingData = false;
            List<ELDDriverLogItem> records;
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                // With a NULL driver, only driverless rows on the same vehicle are checked. With a
                // driver ID, the vehicle is not compared.
                records = Select(conn, $@"select * from {Name} where ((@driverId is null and [DriverId] is null and [VehicleId] = @vehicleId) or [DriverID] = @driverId )
and (([EventState] = @eventState AND [Status] = @status AND [StatusTime] = @statusTime)
OR (@eventState = 1 AND [OriginalStatus] = @status AND [OriginalStatusTime] = @statusTime AND [EditType] = 2))", CreateParameter("@eventState", DbType.Int32, (int)eldDriverLogsMessage.EventState),getStringParameter("@driverId",eldDriverLogsMessage.DriverID), CreateParameter("@status", DbType.Int32, (int)eldDriverLogsMessage.Status), CreateParameter("@statusTime", DbType.DateTime, eldDriverLogsMessage.StatusTime), getStringParameter("@vehicleId", eldDriverLogsMessage.VehicleID));

                conn.Close();
            }
            if (!(records.Count > 0) && eldDriverLogsMessage.EventState != EventRecordStatus.InactiveChanged)//not found an item which is already saved
            {
                // A message with no original time gets its own status and time copied in as the
                // originals. For example, status 1001 at 08:00 is stored with OriginalStatus 1001
                // and OriginalStatusTime 08:00. This mutates the caller's message object.
                if (eldDriverLogsMessage.OriginalStatusTime == DateTime.MinValue)//Not handled by edit. So it is a duty status change.
                {
                    eldDriverLogsMessage.OriginalStatusTime = eldDriverLogsMessage.StatusTime;
                    eldDriverLogsMessage.OriginalStatus = eldDriverLogsMessage.Status;
                }
                Save(eldDriverLogsMessage, checkMissingData);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the latest EditDate and the latest signature StatusTime for the driver from
        /// fromTime onward. It sets them through the ref parameters. A value is overwritten only
        /// when its MAX is not NULL; otherwise the caller's value is kept. Returns false only when
        /// an exception occurred.
        /// </summary>
        public bool GetLatestDriversLogRequestTimes(string driverId, DateTime fromTime , ref DateTime EditTime , ref DateTime SignatureTime)
        {
            Logger.Debug(this,"GetLatestDriversLogRequestTimes()");
            bool result = true;
            try
            {
                DbParameter fDate = getDateTimeParameter(fromTime);
                fDate.ParameterName = "@fromTime";
                DbParameter dId = CreateParameter(DbType.String,driverId);
                dId.ParameterName = "@driverId";
                DbParameter statusCode = CreateParameter(DbType.Int32, StatusCode.Signature);
                statusCode.ParameterName = "@statusCode";
                using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        // Each SELECT yields one row tagged by its name column, and MAX is NULL
                        // when no row qualifies. The reader loop tells the two rows apart by that
                        // tag rather than by position.
                        cmd.CommandText = $@"select 'EditDate' as name,Max(EditDate) as mintime from {Name} 
where[StatusTime] >= @fromTime AND driverId = @driverId
Union
select 'SignDate' as name, Max(StatusTime) as mintime from {Name}
where [StatusTime] >= @fromTime AND driverId = @driverId AND Status = @statusCode";
                        cmd.Parameters.Add(fDate);
                        cmd.Parameters.Add(dId);
                        cmd.Parameters.Add(statusCode);
                        using (SqliteDataReader r = cmd.ExecuteReader())
                        {
                            while (r.Read())
                            {
                                if(Convert.ToString(r[0]).Equals("EditDate") && r[1] != DBNull.Value)
                                    EditTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r[1]));
                                if (Convert.ToString(r[0]).Equals("SignDate") && r[1] != DBNull.Value)
                                    SignatureTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r[1]));
                            }
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex) { result = false; Logger.Error(Name, ex); }
            return result;
        }
        /// <summary>
        /// Returns at most one row: the one whose OriginalStatus is 1035 or 1036 with the latest
        /// OriginalStatusTime. Matching on original values still finds rows whose status was later
        /// edited. When a vehicle is given, rows with a NULL VehicleID also qualify. Exceptions are
        /// not caught.
        /// </summary>
        public List<ELDDriverLogItem> GetLastKnownUnauthorizedLogItem(string vehicleID = "")
        {
            Logger.Debug(this,"GetLastKnownUnauthorizedLogItem()", vehicleID);
            List<ELDDriverLogItem> result = null;
            
            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                DbParameter[] parameters = null;
                string wherePrm = "";
                // An empty or null vehicleID drops the vehicle clause entirely, and Select is then
                // called without parameters.
                if (!string.IsNullOrEmpty(vehicleID))
                {
                    wherePrm = "(VehicleID = @vehicleID OR VehicleID is NULL) AND ";
                    DbParameter vID = getStringParameter(vehicleID);
                    vID.ParameterName = "@vehicleID";
                    parameters = new DbParameter[] { vID };
                }
                string query = $"SELECT * FROM {Name} WHERE {wherePrm}OriginalStatus IN (1036,1035) ORDER BY OriginalStatusTime DESC LIMIT 1";
                if (parameters == null)
                    result = Select(conn, query);
                else
                    result = Select(conn, query, parameters);

                conn.Close();
            }
            return result;
        }
        /// <summary>
        /// Returns the driver's latest row with status 1005, or null if there is none.
        /// </summary>
        public ELDDriverLogItem GetDriverLastLoginEvent(string driverId)
        {
            Logger.Debug(this,"GetLastKnownUnauthorizedLogItem()");
            List<ELDDriverLogItem> result = null;

            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                string query = $"SELECT * FROM {Name} WHERE (DriverID = ? AND Status = 1005) ORDER BY StatusTime DESC LIMIT 1";
                result = Select(conn, query, CreateParameter(DbType.String, driverId));

                conn.Close();
            }
            return result.FirstOrDefault();
        }
        /// <summary>
        /// Builds spans on the given vehicle. A span starts at a row of status 1003, 1067, 1083 or
        /// 1085 and ends at the next later row of status 1001, 1002, 1004 or 1031 for the same
        /// driver. A status 1036 row followed by a 1035 row also forms a span, and two NULL drivers
        /// count as the same driver.
        /// </summary>
        public List<ELDDriverLogItem> GetTripRecordsByVehicleIntersectingTimeFrame(string vehicleID, DateTime fromTime, DateTime toTime)
        {
            Logger.Debug(this,"GetTripRecordByVehicleIntersectingTimeFrame()", vehicleID, fromTime , toTime);
            List<ELDDriverLogItem> result = null;

            using (SqliteConnection conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                // The inner query keeps spans that start at or before @toTime and end at or after
                // @fromTime. A span with no end row is kept when the current SQLite time is at or
                // after @fromTime. The outer join then returns both the start row and the end row
                // of each span.
                string query = $@"SELECT DISTINCT * FROM {Name} as L1
INNER JOIN (
    SELECT li1.ID as startId,
        (SELECT ID FROM {Name} li2 
            WHERE Li2.StatusTime > li1.StatusTime
            AND ((Li1.Status in (1003,1067,1083,1085) AND Li2.Status IN (1001,1002,1004,1031))
                OR (Li1.Status = 1036 AND Li2.Status = 1035)) 
            AND (Li2.DriverID = li1.DriverID OR (Li2.DriverID is null AND Li1.DriverID is null))
            AND Li2.VehicleID = Li1.VehicleID ORDER BY Li2.StatusTime ASC Limit 1) as endID
    FROM {Name} as li1 
    Left JOIN {Name} as L2 ON endId = L2.Id 
    WHERE li1.Status in (1003,1036,1067,1083,1085) AND li1.VehicleID = @vehicleId
    AND li1.StatusTime <= @toTime 
    AND ((endId is not null AND L2.StatusTime >= @fromTime) 
        OR (endId is null AND DATETIME('now') >= @fromTime))
    ORDER BY li1.StatusTime ) 
as L3 ON L1.ID = L3.startId OR L1.ID = L3.endID 
ORDER BY L1.DriverID, L1.StatusTime, (ID=StartID)";
                result = Select(conn, query, CreateParameter("@vehicleId", DbType.String, vehicleID), getDateTimeParameter("@fromTime", fromTime), getDateTimeParameter("@toTime", toTime));

                conn.Close();
            }
            return result;
        }

        /// <summary>
        /// Round-trips the object through DataContractSerializer in memory and returns an
        /// independent copy. T must be serializable by that serializer, and only members it
        /// serializes are carried over.
        /// </summary>
        public T DeepCopy<T>(T other)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(ms, other);
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }
    }
}
