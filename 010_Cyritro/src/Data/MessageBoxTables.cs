/*
 * Defines the inbox and outbox message tables, which differ from MessageTable only by their names.
 * It also defines the outbound queue table, which keeps SMDP packets waiting to be sent.
 * OutQueueTable writes each packet as a binary value together with its destination. Reading falls
 * back to a string form when the text column cannot be read as bytes. On Load it hands every
 * readable row to a transmit manager and deletes the rows it could not read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Evteza.Client.Hub;
using Cyritro.Service.Messaging;

namespace Cyritro.Data
{
	public class InboxTable : MessageTable 
	{
		public InboxTable(CyritroDb db)
			: base("Inbox")
		{
            this.db = db;
		}
    }

    public class OutboxTable : MessageTable 
	{
		public OutboxTable(CyritroDb db)
			: base("Outbox")
		{
            this.db = db;
		}
	}

    public class OutQueueTable : ObjectContext<OutQueueAdo>, IQueueStorage
    {
        const string TAG = "OutQueueTable";
        public OutQueueTable(SqlDb db)
		{
            this.db = db;
			Name = "OutQueue";// this["id"] = column 0
			AddColumn("id", true);
            AddColumn("devType");
			AddColumn("text");
		}

		protected override OutQueueAdo Read(DbDataReader r)
		{
			// GetBytes copies at most 2400 bytes, and the array is then trimmed to the number of
			// bytes actually read.
			byte[] zip = new byte[2400]; // Max SMDP
			try
			{
				int n = (int)r.GetBytes(2, 0, zip, 0, zip.Length); // [text] index 2
				Array.Resize<byte>(ref zip, n);
			}
			catch (Exception)
			{
				// Old format was string
				try
				{
					// When the column cannot be read as bytes, its string form is UTF-8 encoded
					// instead.
					var packet = r[this[2].Name].ToString();
					zip = System.Text.Encoding.UTF8.GetBytes(packet);
				}
				catch
				{
					// A row that is unreadable either way comes back with only its ID and DoDelete
					// set, so Load removes it instead of passing it on.
					return new OutQueueAdo() { Id = Convert.ToInt64(r[this[0].Name]), DoDelete = true };
				}
			}
            return new OutQueueAdo()
            {
                Id = Convert.ToInt64(r[this[0].Name]),
                DevType = r[this[1].Name].ToString(),  // index of [devType]
                Packet = zip  
            };
		}

        public void Remove(Int64 msgId)
        {
            // An ID of -1 returns at once, without opening a connection.
            if (msgId == -1)
                return;
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                Delete(conn, msgId);
                conn.Close();
            }
        }

        public Evteza.Text.Smdp.SmdpOutMessage Add(Evteza.Text.Smdp.SmdpOutMessage smdp)
        {
            string sql = string.Format("insert into {0} ([devType],[text]) values (?,?)", Name);
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(CreateParameter(DbType.String, smdp.Destination));
                    cmd.Parameters.Add(CreateParameter(DbType.Binary, smdp.Packet));
                    
                    try
					{
                        cmd.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
                        Evteza.Diagnostics.Logger.Error(TAG, ex);
					}
                    // MsgId is taken from GetLastRowId on the same command after the insert
                    // attempt, including when the insert threw and was only logged.
                    smdp.MsgId = GetLastRowId(cmd);
                }
                conn.Close();
            }
            return smdp;
        }

        public int Load(ITransmitManager mgr)
        {
            int count = 0;
            try
            {
                count = this.Count;
                if (count >= 0)
                {
                    List<OutQueueAdo> items;
                    using (var conn = db.CreateConnection(db.ConnectionString))
                    {
                        conn.Open();
                        items = Select(conn, string.Format("select * from {0}", Name));
                        conn.Close();
                    }

                    // id counts rows by position from 1, so AddOutMessage gets true only for the
                    // row whose position equals the earlier Count; with three rows, only the third
                    // gets true. Rows marked DoDelete still advance the counter.
                    int id = 1;
                    items.ForEach((m) =>
                    {
                        if (m.DoDelete)
                        {
                            Remove(m.Id);
                        }
                        else
                        {
                            mgr.AddOutMessage(m, count == id);
                        }
                        id++;
                    });
                }
            }
            catch(Exception ex)
            {
                Evteza.Diagnostics.Logger.Error(this, ex);
                // Any failure while loading is logged and db.Remove is called. The method still
                // returns the count read before the failure, or zero if reading Count itself
                // failed.
                db.Remove();
            }
            return count;
        }
    }
}
