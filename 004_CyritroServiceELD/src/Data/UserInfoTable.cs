/*
 * Persists ELD driver users in the SQLite table tblUserInfo, one row per driverID. The constructor
 * declares the columns, Read maps a row back to an ELDDriverUser, and every query method opens its
 * own SqliteConnection from db.ConnectionString and closes it before returning. Save first looks
 * the driver up with GetDriverUser to choose between UPDATE and INSERT, then binds positional
 * parameters in the order the chosen statement expects. Missing-data checks and failed writes are
 * reported through IPopupService as TSCode lists under Diagnostics.DataRecording.
 */
using System;
using Mono.Data.Sqlite;
using Evteza.Diagnostics;

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Evteza;

namespace Cyritro.Service.ELD.Data
{

    /// <summary>
    /// User Info Table
    /// </summary>
    public class UserInfoTable : DataObjectContext<ELDDriverUser>
    {
        /// <summary>
        /// Tag passed to Logger.Error for the errors this table logs.
        /// </summary>
        const string TAG = "DriverLogsTable";

        /// <summary>
        /// Resolved from ServiceContainer when the table object is created, because field
        /// initializers run before the constructor body; Save and checkForMissingData both use it.
        /// </summary>
        IPopupService popupService = ServiceContainer.GetService<IPopupService>();
        /// <summary>
        /// Creates the Table structure and adds the appropriate columns.
        /// </summary>
        /// <param name="db">An SQLIte database</param>
        public UserInfoTable(SqlDb db)
        {
            this.db = db;
            base.Name = "tblUserInfo";
            // Read fetches base[0] through base[6] by position and maps them to driverID,
            // password, realName, lastActivityTime, isLoggedIn, status and statusTime, so the
            // order of these first seven columns has to stay as it is.
            base.AddColumn("driverID", ColType.Text, true, false, true, "");
            base.AddColumn("password", ColType.Text, false, false, false, "");
            base.AddColumn("realName", ColType.Text, false, false, false, "");
            base.AddColumn("lastActivityTime", ColType.DateTime);
            base.AddColumn("isLoggedIn", ColType.Integer, false, false, false, "0");
            base.AddColumn("status", ColType.Integer);
            base.AddColumn("statusTime", ColType.DateTime);
            base.AddColumn("isDriver", ColType.Integer, false, false, false, "0");
            // The three timestamps from here on default to an empty string and are read through
            // SafeConvertDateTime rather than Convert.ToDateTime.
            base.AddColumn("LastLogin", ColType.DateTime, false, false, false, "");
            base.AddColumn("LastLogDownloadStarted", ColType.DateTime, false, false, false, "");
            base.AddColumn("LastLogDownloadComplete", ColType.DateTime, false, false, false, "");
            base.AddColumn("NonCDLSelected", ColType.Integer, false, false, false, "0");

        }

        /// <summary>
        /// Returns null for a row whose driverID is NULL; otherwise builds the user from the first
        /// three columns and fills the rest by position up to statusTime and by name after it.
        /// </summary>
        protected override ELDDriverUser Read(DbDataReader r)
        {
            //we have the primary index!
            if (r[base[0].Name] != DBNull.Value)
            {
                // LastActivity and StatusTime go through Convert.ToDateTime and are then marked
                // UTC; isLoggedIn and NonCDLSelected go through Convert.ToBoolean, so a stored 0
                // reads as false and any non-zero integer as true.
                return new ELDDriverUser(Convert.ToString(r[base[0].Name]), Convert.ToString(r[base[1].Name]),
                    Convert.ToString(r[base[2].Name]))
                {
                    LastActivity = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r[base[3].Name])),
                    IsLoggedInAndAuthenticated = Convert.ToBoolean(r[base[4].Name]),
                    Status = (StatusCode)Convert.ToInt32(r[base[5].Name]),
                    StatusTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(r[base[6].Name])),
                    LastLoginUTC = SafeConvertDateTime(r["LastLogin"]),
                    LastLogDownloadStartUTC = SafeConvertDateTime(r["LastLogDownloadStarted"]),
                    LastLogDownloadCompleteUTC = SafeConvertDateTime(r["LastLogDownloadComplete"]),
                    NonCDLSelected = Convert.ToBoolean(r["NonCDLSelected"]),
                };
            }
            return null;

        }

        /// <summary>
        /// Gets a saved user info entry.
        /// </summary>
        /// <param name="driverID">The driver ID</param>
        /// <returns></returns>
        public List<ELDDriverUser> GetDriverUser(string driverID)
        {
            List<ELDDriverUser> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                // Only the table name is formatted into the text; the driver ID is bound to the ?
                // placeholder. Save treats a non-empty result as an existing row.
                data = Select(conn, string.Format("select * from {0} where [driverID] = ?", Name), CreateParameter(DbType.String, driverID));
                conn.Close();
            }

            return data;
        }

        /// <summary>
        /// Gets all driver users stored in the database
        /// </summary>
        /// <returns></returns>
        public List<ELDDriverUser> GetAllDriverUsers()
        {
            List<ELDDriverUser> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                data = Select(conn, string.Format("select * from {0}", Name));
                conn.Close();
            }
            return data;
        }

        /// <summary>
        /// Gets Driver Users that are older than the couple 50 users in order to remove them from storage
        /// </summary>
        /// <returns></returns>
        public List<ELDDriverUser> GetOldDriverUsersToCull(int usersToKeep = 50)
        {
            // Stays null when opening or querying throws, so on failure callers get null rather
            // than an empty list.
            List<ELDDriverUser> data = null;

            try
            {
                using (var conn = new SqliteConnection(db.ConnectionString))
                {
                    conn.Open();
                    // In SQLite, LIMIT -1 means no row limit, and OFFSET skips the newest
                    // usersToKeep rows by StatusTime. With 60 users and the default 50, the 10
                    // with the oldest StatusTime are returned; with 50 or fewer, the list is
                    // empty. Read ignores the extra _rowid_ column because it reads by name.
                    data = Select(conn, string.Format("SELECT `_rowid_`, * FROM `{0}` ORDER BY [StatusTime] Desc LIMIT -1 OFFSET ?", Name), CreateParameter(DbType.Int32, usersToKeep));
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Error(TAG, "GetOldDriverUsersToCull", e.Message, e.InnerException);
            }

            return data;
        }

        /// <summary>
        /// Gets all driver users that are currently logged in.
        /// </summary>
        /// <returns></returns>
        public List<ELDDriverUser> GetAllLoggedInDriverUsers()
        {
            List<ELDDriverUser> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();
                // Relies on the boolean that Save binds for IsLoggedInAndAuthenticated being
                // stored as 1.
                data = Select(conn, string.Format("select * from {0} where [isLoggedIn] = 1", Name));
                conn.Close();
            }
            return data;
        }

        /// <summary>
        /// Saves a user to the database.
        /// </summary>
        /// <param name="item"></param>
        public void Save(ELDDriverUser item)
        {
            // Decides where the driverID parameter goes: first for INSERT, last for UPDATE,
            // because both statements use positional ? placeholders.
            var InsertSql = false;
            string query;

            // Already exist
            if (GetDriverUser(item.DriverID).Count > 0)
                query = string.Format(
                    "update [{0}] SET [password] = ?, [realName]=?\r\n, [lastActivityTime]=?, [isLoggedIn]=?, [status]=?\r\n, [statusTime]=?, [isDriver]=?, [LastLogin]=?, [LastLogDownloadStarted]=?, [LastLogDownloadComplete]=?, [NonCDLSelected]=? WHERE [driverID] = ?;",
                    Name);
            else
            {
                // The insert lists 12 columns with driverID first; the update sets the other 11
                // and takes driverID in its WHERE clause, so both need exactly 12 parameters.
                InsertSql = true;
                query = string.Format("insert into {0} ([driverID], [password], [realName]\r\n, [lastActivityTime], [isLoggedIn], [status]\r\n, [statusTime], [isDriver],[LastLogin],[LastLogDownloadStarted],[LastLogDownloadComplete],[NonCDLSelected]) values (?,?,?,?,?,?,?,?,?,?,?,?)", Name);
            }

            var param1 = CreateParameter(DbType.String, item.DriverID);

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = query;

                    try
                    {
                        // Shows the missing-data popup but does not stop the save, so a user with
                        // an empty password is still written.
                        checkForMissingData(item);

                        if (InsertSql)
                            cmd.Parameters.Add(param1);

                        // From here the order must match both column lists: password, realName,
                        // lastActivityTime, isLoggedIn, status, statusTime, isDriver, the three
                        // timestamps and NonCDLSelected.
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Password));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Realname));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, item.LastActivity));
                        cmd.Parameters.Add(CreateParameter(DbType.Boolean, item.IsLoggedInAndAuthenticated));
                        cmd.Parameters.Add(CreateParameter(DbType.Int32, item.Status));
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, item.StatusTime));
                        cmd.Parameters.Add(CreateParameter(DbType.Boolean, item.IsELDDriver));
                        cmd.Parameters.Add(getDateTimeParameter(item.LastLoginUTC));
                        cmd.Parameters.Add(getDateTimeParameter(item.LastLogDownloadStartUTC));
                        cmd.Parameters.Add(getDateTimeParameter(item.LastLogDownloadCompleteUTC));
                        cmd.Parameters.Add(CreateParameter(DbType.Boolean, item.NonCDLSelected));

                        if (!InsertSql)
                            cmd.Parameters.Add(param1);
                    }
                    catch (NullReferenceException nre)
                    {
                        Logger.Error(TAG, nre.Message, nre.InnerException);
                    }

                    try
                    {
                        // A failed write is logged and shown as Ts6999 in error state; the
                        // exception is not rethrown, so callers of Save cannot tell whether the
                        // row was stored.
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e.Message, e.InnerException);
                        popupService.Popup("Diagnostics.DataRecording", new List<TSCode> { new TSCode { Code = "Ts6999", InErrorState = true } });
                    }
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Removes a Driver User from the database given its ID
        /// </summary>
        /// <param name="driverID">ID of the driver that needs to be removed</param>
        public bool RemoveDriver(string driverID)
        {
            bool isSuccessful = false;
            var query = string.Format("delete from {0} where [driverID] = ?;", Name);
            var param1 = CreateParameter(DbType.String, driverID);

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = query;
                    cmd.Parameters.Add(param1);

                    try
                    {
                        // True only when the DELETE removed at least one row; an unknown driverID,
                        // or an exception that is logged and swallowed, gives false.
                        isSuccessful = cmd.ExecuteNonQuery() > 0;
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e);
                    }

                }

                conn.Close();
            }

            return isSuccessful;
        }

        private void checkForMissingData(ELDDriverUser item)
        {
            List<TSCode> tsCodes = new List<TSCode>();
            // Every check adds a code whether or not it fails, so the popup receives all three
            // codes each time and InErrorState marks which apply. Ts1006 is flagged when the
            // user's password is empty, or when DriverInfo exists with an empty password. Ts1007
            // uses IsNullOrWhiteSpace, so a name of " " is flagged while a password of " " is not.
            addTsCode("Ts1005", string.IsNullOrEmpty(item.DriverID), ref tsCodes);
            addTsCode("Ts1006", string.IsNullOrEmpty(item.Password) || ((item.DriverInfo != null) && string.IsNullOrEmpty(item.DriverInfo.Password)), ref tsCodes);
            addTsCode("Ts1007", string.IsNullOrWhiteSpace(item.Realname), ref tsCodes);
            popupService.Popup("Diagnostics.DataRecording", tsCodes);

        }
        /// <summary>
        /// Appends one TSCode built from the given code and error flag.
        /// </summary>
        private void addTsCode(string code, bool inErrorState, ref List<TSCode> tsCodes)
        {
            TSCode tsCode = new TSCode();
            tsCode.Code = code;
            tsCode.InErrorState = inErrorState;
            tsCodes.Add(tsCode);
        }

    }
}
