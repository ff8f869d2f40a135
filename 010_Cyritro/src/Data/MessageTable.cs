/*
 * Persists message items in a five-column SQLite table, converting between MessageItem and the
 * row-shaped MessageAdo. Save(MessageItem) flattens an item into a MessageAdo and passes it to
 * Save(DbConnection, MessageAdo), which inserts or updates the row and writes back a new row ID.
 * Load stores its container in a field, and GetMessage hands that container to every MessageItem
 * it builds, so Load must run before GetMessage is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO.Compression;
using System.Linq;
using Cyritro.Service.Messaging;

namespace Cyritro.Data
{
    public class MessageTable : ObjectContext<MessageAdo>, IDataStorage<MessageItem>
    {
        const string TAG = "MessageTable";

        MessageContainer messageContainer;

        public MessageTable(string name)
        {
            Name = name;
            AddColumn("id", true);
            AddColumn("state", ColType.INT);
            AddColumn("stext");
            AddColumn("body");
            AddColumn("text");

        }

        protected override MessageAdo Read(DbDataReader r)
        {
            // Columns are looked up by position through the names registered in the constructor,
            // so the order of the AddColumn calls fixes which index means which field.
            return new MessageAdo()
            {
                Id = Convert.ToInt64(r[this[0].Name]),
                State = Convert.ToInt32(r[this[1].Name]),
                ShortText = r[this[2].Name].ToString(),
                Body = r[this[3].Name].ToString(),
                Text = r[this[4].Name].ToString(),
            };
        }

        public int Save(DbConnection conn, MessageAdo msg)
        {
            string sql;
            if (msg.IsNew)
            {
                sql = string.Format("insert into {0} ([state],[stext],[body],[text]) values (?,?,?,?)", Name);
            }
            else
            {
                sql = string.Format("UPDATE [{0}] SET [state] = ?, [stext] = ?, [body] = ?, [text] = ? WHERE [id] = ?;", Name);
            }

            int r = 0;
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Parameters.Clear();
                cmd.Parameters.Add(CreateParameter(DbType.Int32, msg.State));
                cmd.Parameters.Add(CreateParameter(DbType.String, msg.ShortText));
                cmd.Parameters.Add(CreateParameter(DbType.String, msg.Body));
                cmd.Parameters.Add(CreateParameter(DbType.String, msg.Text));
                // For updates the ID goes last, to match WHERE [id] = ?.
                if (!msg.IsNew)
                    cmd.Parameters.Add(CreateParameter(DbType.Int64, msg.Id));

                r = cmd.ExecuteNonQuery();

                if (msg.IsNew)
                    msg.Id = GetLastRowId(cmd);
            }
            return r;
        }

        public void Load(MessageContainer messageContainer)
        {
            this.messageContainer = messageContainer;
            List<MessageAdo> items;
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                // The query selects from the container's Name, not from this table's Name.
                items = Select(conn, string.Format("select * from {0}", messageContainer.Name));
                conn.Close();
            }

            items.ForEach(m =>
            {
                // Convert to MessageItem
                var messageItem = GetMessage(m);
                // Items without a TextMessage are skipped. Each kept item is put at the front, and
                // the sort below then puts the whole list newest first.
                if (messageItem.TextMessage != null)
                    messageContainer.Insert(0, messageItem);
            });

            // make sure by date order
            messageContainer.Items = messageContainer.Items.OrderByDescending(i => i.TextMessage.LocalDateTime).ToList();
        }

        MessageItem GetMessage(MessageAdo m)
        {
            return new MessageItem(messageContainer, m) { Id = m.Id };
        }

        public void Remove(MessageItem item)
        {
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                Delete(conn, item.Id); // id
                conn.Close();
            }

        }

        public void Save(MessageItem item)
        {
            MessageAdo msg = new MessageAdo()
            {
                State = (int)item.State,
                Body = item.TextMessage.MsgType + "," + item.ToString(),
                ShortText = item.ShortText,
                Id = item.Id,
            };

            if (item.IsForm)
            {
                // Only forms keep the full text; for other items Text keeps its default.
                msg.Text = item.TextMessage.Text;
            }
            using (var conn = db.CreateConnection(db.ConnectionString))
            {
                conn.Open();
                Save(conn, msg);
                conn.Close();
            }

            // Only new items take the ID assigned by the insert.
            if (item.IsNew)
                item.Id = msg.Id;   // sent has been created
        }

    }
}
