/*
 * Keeps a single integer sequence in the one-column table tblEldSequence, whose column default is
 * 1. ReadSequence opens its own connection and returns the first stored row, or the caller's
 * default if there is none. WriteSequence updates the row when the table already has rows and
 * inserts one otherwise. Both methods catch and log every exception instead of throwing, so a
 * failure shows up as the default value or as false.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Evteza.Diagnostics;

namespace Cyritro.Service.ELD.Data
{
    public class EldSequenceTable : ObjectContext<int>, IEldSequenceStore
    {
        public const string TAG = "ELD.Data.ELDSequenceTable";

        public EldSequenceTable(SqlDb db)
        {
            this.db = db;
            Name = "tblEldSequence";

            AddColumn("sequence", ColType.Integer, false, false, true, "1");
        }

        #region IEldSequenceStore
        public int ReadSequence(int defaultValue)
        {
            var result = defaultValue;
            try
            {
                using (var conn = db.CreateConnection(db.ConnectionString))
                {
                    conn.Open();
                    var results = Select(conn, string.Format("select [sequence] from {0}", Name));

                    // With no row yet, or on any exception, result stays defaultValue. For
                    // example, ReadSequence(5) on an empty table returns 5.
                    if (results.Any())
                        result = results.First();

                    conn.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Error(TAG, e);    
            }
           
            return result;
        }

        public bool WriteSequence(int sequence)
        {
            try
            {
                var rowCount = 0;

                using (var conn = db.CreateConnection(db.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        // Count chooses update versus insert. The update has no WHERE clause, so
                        // it rewrites every row with the same value.
                        if (Count > 0)
                        {
                            cmd.CommandText = string.Format("update {0} set [sequence] = ?", Name);
                        }
                        else
                        {
                            cmd.CommandText = string.Format("insert into {0} ([sequence]) values (?)", Name);
                        }

                        cmd.Parameters.Add(CreateParameter((DbType.Int32), (object)sequence));
                        rowCount = cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                }

                // rowCount is 0 when no row was touched, which is reported as false.
                return rowCount > 0;
            }
            catch (Exception e)
            {
                Logger.Error(TAG, e);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Column 0 is the only column selected by ReadSequence.
        /// </summary>
        protected override int Read(System.Data.Common.DbDataReader r)
        {
            return r.GetInt32(0);
        }
    }
}
