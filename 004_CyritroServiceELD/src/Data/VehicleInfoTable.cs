/*
 * Persists ELD vehicle info in the SQLite table tblVehicleInfo, keyed by VehicleID. Each query
 * opens and closes its own SqliteConnection. Save checks for an existing row with GetVehicleInfo
 * to pick UPDATE or INSERT, and stamps VersionDate with Clock.UtcNow; the parameterless GetVehicle
 * uses that stamp to return the vehicle saved most recently. Missing-data checks and failed writes
 * are reported through IPopupService as TSCode lists.
 */
using System;
using Mono.Data.Sqlite;
using Evteza;
using Evteza.Diagnostics;

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace Cyritro.Service.ELD.Data
{
    /// <summary>
    /// Vehicle Info Table
    /// </summary>
    public class VehicleInfoTable : ObjectContext<ELDVehicleInfo>
    {

        public const string TAG = "ELD.Data.VehicleInfoTable";
        /// <summary>
        /// Resolved from ServiceContainer when the table is constructed, and used by Save and
        /// checkForMissingData.
        /// </summary>
        IPopupService popupService = ServiceContainer.GetService<IPopupService>();
        /// <summary>
        /// Creates the Table structure and adds the appropriate columns.
        /// </summary>
        /// <param name="db">An SQLIte database</param>
        public VehicleInfoTable(SqlDb db)
        {
            this.db = db;
            base.Name = "tblVehicleInfo";
            // Read passes base[0] to the ELDVehicleInfo constructor, so VehicleID must stay the
            // first column.
            base.AddColumn("VehicleID", ColType.Text, true, false, true, "");
            base.AddColumn("carrierName", ColType.Text);
            base.AddColumn("carrierAddress", ColType.Text);
            base.AddColumn("trailer1Id", ColType.Text);
            base.AddColumn("trailer2Id", ColType.Text);
            base.AddColumn("manifest", ColType.Text);
            base.AddColumn("commodity", ColType.Text);
            base.AddColumn("shipper", ColType.Text);
            base.AddColumn("aVL_ID", ColType.Text);
            base.AddColumn("eLDIdentifierId", ColType.Text);
            base.AddColumn("dotNumber", ColType.Text);
            base.AddColumn("SpecialInstructions", ColType.Text, false, false, false, "");
            // Save writes VersionDate, but Read does not map it back onto the object; it only
            // orders rows in the parameterless GetVehicle.
            base.AddColumn("VersionDate", ColType.DateTime);
        }

        /// <summary>
        /// The first column is cast with (string), which throws InvalidCastException when it holds
        /// NULL. The other fields go through Convert.ToString, which turns a NULL into an empty
        /// string. VehicleID is then assigned a second time from the same column.
        /// </summary>
        protected override ELDVehicleInfo Read(DbDataReader r)
        {
            return new ELDVehicleInfo((string)r[base[0].Name])
            {
                VehicleID = Convert.ToString(r["VehicleID"]),
                CarrierName = Convert.ToString(r["carrierName"]),
                CarrierAddress = Convert.ToString(r["carrierAddress"]),
                Trailer1Id = Convert.ToString(r["trailer1Id"]),
                Trailer2Id = Convert.ToString(r["trailer2Id"]),
                Manifest = Convert.ToString(r["manifest"]),
                Commodity = Convert.ToString(r["commodity"]),
                Shipper = Convert.ToString(r["shipper"]),
                AVL_ID = Convert.ToString(r["aVL_ID"]),
                ELDIdentifierId = Convert.ToString(r["eLDIdentifierId"]),
                DOTNumber = Convert.ToString(r["dotNumber"]),
                SpecialInstructions = Convert.ToString(r["SpecialInstructions"])
            };
        }

        /// <summary>
        /// Gets a saved vehicle info entry.
        /// </summary>
        /// <param name="VehicleID">The vehicle ID</param>
        /// <returns></returns>
        public List<ELDVehicleInfo> GetVehicleInfo(string VehicleID)
        {
            List<ELDVehicleInfo> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                // Save uses the Count of this list to decide between UPDATE and INSERT.
                data = Select(conn, string.Format("select * from {0} where [VehicleID] = ?", Name), CreateParameter(DbType.String, VehicleID));
                conn.Close();
            }

            return data;
        }

        /// <summary>
        /// Same query as GetVehicleInfo, but returns only the first match, or null when no row has
        /// this ID.
        /// </summary>
        public ELDVehicleInfo GetVehicle(string VehicleID)
        {
            List<ELDVehicleInfo> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                data = Select(conn, string.Format("select * from {0} where [VehicleID] = ?", Name), CreateParameter(DbType.String, VehicleID));
                conn.Close();
            }

            if (data != null && data.Count > 0)
                return data[0];

            return null;
        }

        /// <summary>
        /// Returns the row with the newest VersionDate. For example, with vehicles saved at 10:00
        /// and 10:05 UTC it returns the 10:05 one; with an empty table it returns null.
        /// </summary>
        public ELDVehicleInfo GetVehicle()
        {
            List<ELDVehicleInfo> data;

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                // get the latest vehicle info
                data = Select(conn, string.Format("select * from {0} order by [VersionDate] desc", Name));
                conn.Close();
            }
            if (data != null && data.Count > 0)
                return data[0];

            return null;
        }

        public List<ELDVehicleInfo> GetVehicleInfoDuringTime(string VehicleID)
        {
            return null;
        }

        public bool RemoveVehicle(string VehicleID)
        {
            return false;
        }

        /// <summary>
        /// Saves a VehicleInfo to the database.
        /// </summary>
        /// <param name="item"></param>
        public void Save(ELDVehicleInfo item)
        {
            // Controls where VehicleID is bound: first for INSERT, last for UPDATE, to match the
            // positional ? placeholders.
            var InsertSql = false;
            string query;

            // Already exist
            if (GetVehicleInfo(item.VehicleID).Count > 0)
                query = string.Format(
                    "update [{0}] SET [carrierName] = ?\r\n, [carrierAddress] = ?\r\n, [trailer1Id] = ?\r\n, [trailer2Id] = ?\r\n, [manifest] = ?\r\n, [commodity] = ?\r\n, [shipper] = ?\r\n, [aVL_ID] = ?\r\n, [eLDIdentifierId] = ?\r\n, [dotNumber] = ?\r\n, [SpecialInstructions] = ?\r\n, [VersionDate] = ?\r\nWHERE [VehicleID] = ?;",
                    Name);
            else
            {
                // Both statements take 13 parameters. The insert lists VehicleID, eleven text
                // columns and VersionDate; the update sets the eleven text columns and VersionDate
                // and takes VehicleID in its WHERE clause.
                InsertSql = true;
                query = string.Format("insert into {0} ([VehicleID]\r\n, [carrierName]\r\n, [carrierAddress]\r\n, [trailer1Id]\r\n, [trailer2Id] \r\n, [manifest]\r\n, [commodity] \r\n, [shipper]\r\n, [aVL_ID]\r\n, [eLDIdentifierId]\r\n, [dotNumber]\r\n, [SpecialInstructions]\r\n, [VersionDate]\r\n) values (?,?,?,?,?,?,?,?,?,?,?,?,?)", Name);
            }

            var param1 = CreateParameter(DbType.String, item.VehicleID);

            using (var conn = new SqliteConnection(db.ConnectionString))
            {
                conn.Open();

                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = query;

                    try
                    {
                        // Shows the missing-data popup but does not block the write, so a vehicle
                        // with an empty AVL_ID is still saved.
                        checkForMissingData(item);

                        if (InsertSql)
                            cmd.Parameters.Add(param1);

                        // Order must match both column lists: carrierName through
                        // SpecialInstructions, then VersionDate.
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.CarrierName));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.CarrierAddress));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Trailer1Id));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Trailer2Id));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Manifest));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Commodity));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.Shipper));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.AVL_ID));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.ELDIdentifierId));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.DOTNumber));
                        cmd.Parameters.Add(CreateParameter(DbType.String, item.SpecialInstructions));
                        // VersionDate comes from Clock.UtcNow, not from the item, so each save
                        // makes this vehicle the one that GetVehicle() returns.
                        cmd.Parameters.Add(CreateParameter(DbType.DateTime, Clock.UtcNow));

                        if (!InsertSql)
                            cmd.Parameters.Add(param1);
                    }
                    catch (NullReferenceException nre)
                    {
                        Logger.Error(TAG, nre);
                    }

                    try
                    {
                        // A failed write is logged and reported as Ts6999 in error state; the
                        // exception is not rethrown, so the caller is not told of the failure.
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(TAG, e);
                        popupService.Popup("Diagnostics.DataRecording", new List<TSCode> { new TSCode { Code = "Ts6999", InErrorState = true } });
                    }
                }
                conn.Close();
            }
        }

        private void checkForMissingData(ELDVehicleInfo item)
        {
            List<TSCode> tsCodes = new List<TSCode>();
            // Both codes are added on every call with their flag, so the popup sees Ts1008 and
            // Ts1009 each time, and InErrorState marks an empty AVL_ID or VehicleID.
            addTsCode("Ts1008", string.IsNullOrEmpty(item.AVL_ID), ref tsCodes);
            addTsCode("Ts1009", string.IsNullOrEmpty(item.VehicleID), ref tsCodes);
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
