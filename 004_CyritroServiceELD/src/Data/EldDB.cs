/*
 * Opens the SQLite file eld.db in the runtime data folder, registers ten table objects both in the
 * base Tables list and as services, and then calls the base Create. GetSchemaVersion reports 16.
 * OnBeforeDBUpgrade receives the stored version and runs version-gated cleanup before the base
 * upgrade: it drops obsolete tables for files below versions 2, 3 and 15, and deletes the whole
 * file for anything below 10. Connection and Upgradetransaction belong to the base class. The
 * below-10 step closes that connection and replaces the transaction.
 */
using System;
using System.Data.SQLite;
using Mono.Data.Sqlite;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    public class EldDB : SqlDb
    {
        private const string DB_Folder = "data";
        private const string DB_File = "eld.db";

        internal UserInfoTable userInfoTable;
        internal DriverInfoTable driverInfoTable;
        internal DriverLogsTable driverLogsTable;
        internal DriverLogsEditHistoryTable driverLogsEditHistoryTable;
        internal MalfunctionDiagnosticTable malfunctionDiagnosticTable;
        internal VehicleInfoTable vehicleInfoTable;
        internal CurrentLocationTable currentLocationTable;
        internal MotionEventLogTable motionEventLogTable;
        internal EldSequenceTable eldSequenceTable;
        internal TransferLogsTable transferLogsTable;

        /// <summary>
        /// The path is built from the data folder and file name. Init runs straight after the base
        /// constructor, so the tables are registered before any other member is used.
        /// </summary>
        public EldDB() : base(RuntimeEnvironment.This.GetPath(DB_Folder, DB_File), false)
        {
            Init();
        }

        private void Init()
        {
            // Each table is assigned to its field, added to Tables and registered with
            // ServiceContainer in one step. base.Create is called last, once all ten are in
            // Tables.
            Tables.Add(userInfoTable = new UserInfoTable(this));
            ServiceContainer.AddService(userInfoTable);
            Tables.Add(driverInfoTable = new DriverInfoTable(this));
            ServiceContainer.AddService(driverInfoTable);
            Tables.Add(driverLogsTable = new DriverLogsTable(this));
            ServiceContainer.AddService(driverLogsTable);
            Tables.Add(driverLogsEditHistoryTable = new DriverLogsEditHistoryTable(this));
            ServiceContainer.AddService(driverLogsEditHistoryTable);
            Tables.Add(vehicleInfoTable = new VehicleInfoTable(this));
            ServiceContainer.AddService(vehicleInfoTable);
            Tables.Add(malfunctionDiagnosticTable = new MalfunctionDiagnosticTable(this));
            ServiceContainer.AddService(malfunctionDiagnosticTable);
            Tables.Add(currentLocationTable = new CurrentLocationTable(this));
            ServiceContainer.AddService(currentLocationTable);
            Tables.Add(eldSequenceTable = new EldSequenceTable(this));
            ServiceContainer.AddService(eldSequenceTable);
            Tables.Add(motionEventLogTable = new MotionEventLogTable(this));
            ServiceContainer.AddService(motionEventLogTable);
            Tables.Add(transferLogsTable = new TransferLogsTable(this));
            ServiceContainer.AddService(transferLogsTable);
            base.Create();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Current schema version. OnBeforeDBUpgrade compares the stored version against fixed
        /// thresholds below this number.
        /// </summary>
        protected override int GetSchemaVersion()
        {
            return 16;
        }

        protected override void OnBeforeDBUpgrade(int dbVersion)
        {

            // These are separate ifs, not else-ifs, so an old file passes through every step that
            // applies, in order. For example, version 1 drops tblSingleValue, drops tblDriverInfo,
            // deletes the file, then drops DOTTransferLogsTable.
            if (dbVersion < 2)
            {
                using (var delTable = Connection.CreateCommand())
                {
                    // 'if exists' makes each drop a no-op when the table is already absent.
                    delTable.CommandText = "drop table if exists 'tblSingleValue'";
                    delTable.ExecuteNonQuery();
                }
            }

            if (dbVersion < 3)
            {
                using (var delTable = Connection.CreateCommand())
                {
                    delTable.CommandText = "drop table if exists 'tblDriverInfo'";
                    delTable.ExecuteNonQuery();
                }
            }

            // The pending upgrade transaction is rolled back and the connection closed before the
            // file is deleted, so the file is not removed out from under an open transaction.
            if (dbVersion < 10)
            {
                if (Connection.State == System.Data.ConnectionState.Open)
                {
                    Upgradetransaction.Rollback();
                    Connection.Close();
                }

                // 10 changes from long to dateTime, its best to start fresh
                System.IO.File.Delete(RuntimeEnvironment.This.GetPath(DB_Folder, DB_File));

                // Restart the transaction
                Upgradetransaction = Connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            }

            if (dbVersion < 15)
            {
                using (var delTable = Connection.CreateCommand())
                {
                    delTable.CommandText = "drop table if exists 'DOTTransferLogsTable'";
                    delTable.ExecuteNonQuery();
                }
            }

            // The base upgrade runs after these version-specific drops.
            base.OnBeforeDBUpgrade(dbVersion);
        }

        protected override void OnAfterDBUpgrade(int oldVersion, int newVersion)
        {
            base.OnAfterDBUpgrade(oldVersion, newVersion);
        }

    }
}
