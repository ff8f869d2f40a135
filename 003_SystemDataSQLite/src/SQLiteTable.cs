using System;
using System.Text;
using System.Data.Common;
using System.Collections.Generic;

namespace System.Data.SQLite
{
	/// <summary>
	/// A wrapping class for manipulating Sqlite database tables
	/// </summary>
	public class SQLiteTable
	{
		public string Name {get; set;}

		/// <summary>
		/// List order is the column order used in every generated statement. Names are checked for
		/// duplicates only by the indexer setter, not by AddColumn.
		/// </summary>
		private readonly List<SQLiteColumn> columns = new List<SQLiteColumn>();
		
		public SQLiteTable ()
		{}
		
		public SQLiteTable (string name)
		{
			this.Name = name;
		}	
		
		/// <summary>
		/// Determines whether a Column name exists in the current table
		/// </summary>
		/// <param name="colName">Column name.</param>
		/// <returns>True - the table has the column</returns>
		private bool CheckColumnName (string colName)
		{
			// Exact, case-sensitive match, unlike Upgrade, which compares names ignoring case.
			return columns.Find (c => {
				return c.Name == colName;
			}) != null;
		}
		
		#region DB specific
		/// <summary>
		/// Formats the time kind of the date to UTC.
		/// it is uses to format the value all before stored in sqlite table
		/// </summary>
		/// <returns>The date time kind to UTC.</returns>
		/// <param name="time">DateTime.</param>
		public static DateTime SetDateTimeKindToUTC (DateTime time) {
			// For example, an Unspecified 10:00 is relabelled as 10:00 UTC without shifting, a
			// Local time is converted to UTC, and a Utc value is returned unchanged.
			var result 		= time;
			
			if (time.Kind == DateTimeKind.Unspecified)
				result 		= DateTime.SpecifyKind(time,DateTimeKind.Utc);
			else if (time.Kind == DateTimeKind.Local)
				result 		= time.ToUniversalTime();
			
			return result;
		}
		#endregion
		#region IList & ICollection


		public SQLiteColumn this[int index] {
			get { return columns [index]; }
			// The name is checked against the whole list, including the column at the index being
			// replaced. So putting back a column with the same name throws.
			set { if (CheckColumnName (value.Name))
					throw new ArgumentException ("Column name has repeated " + value.Name);
				columns [index] = value; }
		}

		public bool IsReadOnly { get { return false; } }

		#endregion
		#region Create & Upgrade db table Methods
		public void Create (DbConnection conn)
		{
			var cmdtext = new System.Text.StringBuilder ();
			cmdtext.Append ("create table if not exists `");
			cmdtext.Append (Name);
			cmdtext.AppendLine ("`(");
			bool first = true;
			foreach (var col in columns)
			{
				// The check runs before any SQL is built or executed. A null name would throw from
				// Trim instead.
				if (col.Name.Trim().Length==0)
					throw new Exception("Column name cannot be blank.");
				if (first)
					first = false;
				else
					cmdtext.AppendLine (",");
				cmdtext.Append (col.Name);
				cmdtext.Append (" ");
				if (col.AutoIncrement)
				{
					cmdtext.Append ("integer primary key autoincrement");
				}
				else
				{
					cmdtext.Append (ColDataTypeToDBTypeString (col.ColDataType));
					// Only the first matching clause is written: a primary key gets no not-null or
					// default clause, and a not-null column gets no default clause.
					if (col.PrimaryKey)
					{
						cmdtext.Append (" primary key");
					}
					else if (col.NotNull)
					{
						cmdtext.Append (" not null");
					}
					else if (col.DefaultValue.Length > 0)
					{
						cmdtext.Append (getColumnDefaultStatement (col));
					}
				}
			}
			cmdtext.AppendLine (");");
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText = cmdtext.ToString ();
				cmd.ExecuteNonQuery ();
			}
		}

		public void Upgrade (DbConnection connection)
		{
			var cols = readColumns (connection);
			bool changeStruct = false;
			// A stored column that is missing from the definition forces a rebuild. Because the
			// copy selects only defined columns, that stored column's data is dropped.
			foreach (SQLiteColumn col in cols)
			{
				if (columns.Find (c => col.Name.Equals (c.Name, StringComparison.OrdinalIgnoreCase)) ==
				    null)
				{
					changeStruct = true;
				}
			}
			foreach (SQLiteColumn col in columns)
			{
				SQLiteColumn dbcol =
					cols.Find (c => col.Name.Equals (c.Name, StringComparison.OrdinalIgnoreCase));
				// Unlike Create, all three clauses are appended together. For example, Decimal
				// "price", not null, default "0" gives "ALTER TABLE t ADD COLUMN [price] decimal
				// not null default 0;".
				if (dbcol == null)
				{
					using (var cmd = connection.CreateCommand ()) {
						cmd.CommandText =
							string.Format ("ALTER TABLE {0} ADD COLUMN [{1}] {2}{3}{4}{5};",
						               Name,
						               col.Name,
						               ColDataTypeToDBTypeString (col.ColDataType),
						               (col.PrimaryKey ? " primary key" : ""),
						               (col.NotNull ? " not null" : ""),
						               getColumnDefaultStatement (col));
						cmd.ExecuteNonQuery ();
					}
				}
				else if (col.ColDataType != dbcol.ColDataType ||
				         col.PrimaryKey != dbcol.PrimaryKey ||
				         ((col.NotNull != dbcol.NotNull) && (!col.PrimaryKey && !dbcol.PrimaryKey))
				         )
				{
					changeStruct = true;
				}
			}

			// The order is create temp, copy, drop old, rename. The copy selects every defined
			// column by name from the old table, which works because the loop above has already
			// added any that were missing. Any failure is rethrown with the table name, and
			// undoing the earlier steps is left to the caller's transaction, as in SqlDb.Create.
			if (changeStruct)
			{
				try
				{
					var tempname = string.Format ("tmp_{0}", Name);
					createTable (connection, tempname, columns);
					copyTable (connection, Name, tempname, columns);
					dropTable (connection, Name);
					renameTable (connection, tempname, Name);
				}
				catch (Exception ex)
				{
					throw new Exception (string.Format ("table Upgrade failed for table '{0}'", Name), ex);
				}
			}
		}

		/// <summary>
		/// Builds the same statement as Create, but for the given name and column list, so the
		/// temporary table matches the definition.
		/// </summary>
		private void createTable (DbConnection conn, string name, List<SQLiteColumn> cols)
		{
			var cmdtext = new System.Text.StringBuilder ();
			cmdtext.Append ("create table if not exists `");
			cmdtext.Append (name);
			cmdtext.AppendLine ("`(");
			bool first = true;
			foreach (var col in cols)
			{
				if (col.Name.Trim().Length==0)
					throw new Exception("Column name cannot be blank.");
				if (first)
					first = false;
				else
					cmdtext.AppendLine (",");
				cmdtext.Append (col.Name);
				cmdtext.Append (" ");
				if (col.AutoIncrement)
				{
					cmdtext.Append ("integer primary key autoincrement");
				}
				else
				{
					cmdtext.Append (ColDataTypeToDBTypeString (col.ColDataType));
					if (col.PrimaryKey)
					{
						cmdtext.Append (" primary key");
					}
					else if (col.NotNull)
					{
						cmdtext.Append (" not null");
					}
					else if (col.DefaultValue.Length > 0)
					{
						cmdtext.Append (getColumnDefaultStatement (col));
					}
				}
			}
			cmdtext.AppendLine (");");
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText = cmdtext.ToString ();
				cmd.ExecuteNonQuery ();
			}
		}

		private void copyTable (DbConnection conn, string source, string dest, List<SQLiteColumn> destcols)
		{
			var sbcols = new System.Text.StringBuilder ();
			// Produces a list such as "[id],[name],[price]". The same list is used as both the
			// insert's column order and the select list, so values line up with the temporary
			// table's columns.
			destcols.ForEach (c => {
				if (sbcols.Length > 0)
					sbcols.AppendFormat (",[{0}]", c.Name);
				else
					sbcols.AppendFormat ("[{0}]", c.Name);
			});
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText =
					   string.Format ("insert into {0} select {1} from {2};", dest, sbcols.ToString (), source);
				cmd.ExecuteNonQuery ();
			}
		}

		private void dropTable (DbConnection conn, string tableName)
		{
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText = string.Format ("DROP TABLE {0};", tableName);		            
				cmd.ExecuteNonQuery ();
			}
		}

		private void renameTable (DbConnection conn, string source, string dest)
		{
			using (var cmd = conn.CreateCommand ()) {
				// Arguments are swapped in the format, so source tmp_orders and dest orders give
				// "ALTER TABLE tmp_orders RENAME TO orders;".
				cmd.CommandText = string.Format ("ALTER TABLE {1} RENAME TO {0};", dest, source);				          
				cmd.ExecuteNonQuery ();
			}
		}

		private string ColDataTypeToDBTypeString (ColType colDataType)
		{
			// Alias members such as INT and Long share values with Integer and DateTime, so they
			// map through those cases.
			var sdt = "text";
			switch (colDataType) {
				case ColType.Text:
					sdt = "text";
					break;
				case ColType.Integer:
					sdt = "integer";
					break;
				case ColType.Decimal:
					sdt = "decimal";
					break;
				case ColType.DateTime:
					sdt = "datetime";
					break;
				case ColType.BLOB:
					sdt = "blob";
					break;
			}
			return sdt;
		}

		private string getColumnDefaultStatement (SQLiteColumn col)
		{
			var sql = "";
			if (col.DefaultValue.Length>0)
			{
				// Text and DateTime defaults, and any default containing a space, are quoted with
				// single quotes doubled: "it's" becomes " default 'it''s'". An Integer "5" becomes
				// " default 5".
				if (col.ColDataType == ColType.Text || col.ColDataType == ColType.DateTime || col.DefaultValue.Contains(" ")) {
					sql = @" default '" + col.DefaultValue.Replace ("'", "''") + @"'";
				} else {
					sql = @" default " + col.DefaultValue ;
				}
			}
			return sql;
		}

		private List<SQLiteColumn> readColumns (DbConnection conn)
		{
			var result = new List<SQLiteColumn> ();
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText =
					string.Format ("PRAGMA table_info({0})", Name);
				var reader = cmd.ExecuteReader ();
				while (reader.Read ()) {
					var v = new SQLiteColumn (reader);
					// Only integer primary keys are checked for autoincrement; other columns keep
					// false.
					if (v.PrimaryKey && v.ColDataType == ColType.Integer) {
						v.AutoIncrement = isPrimaryKeyAutoIncrement (conn);
					}
					result.Add (v);
				}
			}
			return result;
		}

		private bool isPrimaryKeyAutoIncrement (DbConnection conn)
		{
			bool result = false;
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText =
					"SELECT tbl_name,sql FROM sqlite_master where tbl_name like @tblName;";
				var param = cmd.CreateParameter ();
				param.ParameterName = "@tblName";
				param.Value = Name.Trim();
				cmd.Parameters.Add (param);
				var reader1 = cmd.ExecuteReader ();
				while (reader1.Read ()) {
					if (Convert.ToString (reader1["tbl_name"]).Equals (Name, StringComparison.OrdinalIgnoreCase)) {
						result = Convert.ToString (reader1["sql"]).Contains ("autoincrement");
					}
				}
			}
			return result;
		}

		public void AddColumn (string colName)
		{
			columns.Add (new SQLiteColumn (colName));
		}

		public void AddColumn (string colName, ColType colDataType)
		{
			columns.Add (new SQLiteColumn (colName, colDataType));
		}

		public void AddColumn (string colName, bool autoIncrement)
		{
			columns.Add (new SQLiteColumn (colName, autoIncrement));
		}

		public void AddColumn (string colName, ColType colDataType, bool primaryKey, bool autoIncrement, bool notNull, string defaultValue)
		{
			columns.Add (new SQLiteColumn (colName, colDataType, primaryKey, autoIncrement, notNull, defaultValue));
		}

		public void AddColumn (string colName, ColType colDataType, string defaultValue)
		{
			// Adds a column that is not a key, not autoincrement and not not-null, carrying only a
			// type and a default.
			columns.Add (new SQLiteColumn (colName, colDataType, false, false, false, defaultValue));
		}
		#endregion
	}
}
