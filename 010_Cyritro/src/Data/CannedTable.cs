/*
 * Stores canned menu items in a SQLite table keyed by menu id and item id, with each item's text
 * kept in the serialized form produced by its ToString. Read turns a row back into an item by
 * parsing that text as an SMDP message, and Save writes an item only when the stored text differs.
 * Each query opens and closes its own connection through the shared database object, so no
 * connection state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritro.Service.Messaging;
using Evteza;
using Evteza.IO;
using Evteza.Text.Smdp;
using System.Data.SQLite;

namespace Cyritro.Data
{
	public class CannedTable : ObjectContext<CannedMenuItem>, ICannedStorage
	{
		public CannedTable(SqlDb db)
		{
			this.db = db;
			
			Name = "Canned";

			AddColumn("menuId", ColType.Int);
			AddColumn("itemId", ColType.Int);
			AddColumn("text");
		}

		protected override CannedMenuItem Read(System.Data.Common.DbDataReader r)
		{
			var item = new CannedMenuItem
			{
				MenuId = Convert.ToInt32(r[this[0].Name]),
				ItemId = Convert.ToInt32(r[this[1].Name])
			};

			// Stored text may lack the leading "M," prefix, so it is added before parsing;
			// SmdpMessage.Parse needs it to read the remaining fields.
			var txt = r[this[2].Name] as string;
			if (!txt.StartsWith("M,"))
				txt = txt.Insert(0, "M,");

			var msg = SmdpMessage.Parse(txt, true);
			item.Parse(msg);

			return item;
		}

		public List<CannedMenuItem> GetMenu(int menuId)
		{
			List<CannedMenuItem> items;

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				items = Select(conn, String.Format("select * from {0} where [menuId] = ?;", Name), CreateParameter(DbType.Int32, menuId));

				conn.Close();
			}
			return items;
		}

		/// <summary>
		/// Returns a list rather than a single item; Save looks only at the first match.
		/// </summary>
		List<CannedMenuItem> GetMenuItem(int menuId, int itemId)
		{
			List<CannedMenuItem> items;

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				items = Select(conn, String.Format("select * from {0} where [menuId] = ? and [itemId] = ?;", Name), CreateParameter(DbType.Int32, menuId), CreateParameter(DbType.Int32, itemId));

				conn.Close();
			}

			return items;
		}

		public void Save(CannedMenuItem item)
		{
			var updating = false;

			string command;
			var items = GetMenuItem(item.MenuId, item.ItemId);
			if (items.Count > 0)
			{
				// Items are compared by their serialized text, so saving an unchanged item writes
				// nothing.
				if (items[0].ToString().Equals(item.ToString()))
					return;

				command = string.Format("update [{0}] SET [text] = ? WHERE [menuId] = ? and [itemId] = ?;", Name);
			}
			else
			{
				// The flag is true only on the insert path, where the placeholders run menuId,
				// itemId, text.
				updating = true;
				command = String.Format("insert into {0} ([menuId],[itemId],[text]) values (?,?,?)", Name);
			}

			var pItemText = CreateParameter(DbType.String, item.ToString());

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandText = command;
					// On the update path the text must bind first, to fill the SET placeholder
					// before the two WHERE keys.
					if (!updating)
						cmd.Parameters.Add(pItemText);

					cmd.Parameters.Add(CreateParameter(DbType.Int32, item.MenuId));
					cmd.Parameters.Add(CreateParameter(DbType.Int32, item.ItemId));

					if (updating)
						cmd.Parameters.Add(pItemText);

					cmd.ExecuteNonQuery();
				}

				conn.Close();
			}
		}

		public override void RemoveAll()
		{
			// The inbox's selected canned item is cleared before the rows are deleted.
			ServiceContainer.GetService<IMessageService>().Inbox.SelectedCannedItem = null;
			base.RemoveAll();
		}

		/// <summary>
		/// Explicit interface member that forwards to the base row count.
		/// </summary>
		int ICannedStorage.Count
		{
			get { return base.Count; }
		}
	}
}
