/*
 * Holds the definition of one table column: its name, type, primary-key, autoincrement and
 * not-null flags and default text. The definition is either set by the caller or read from one row
 * of a table-info reader. SQLiteTable reads these fields to build its create and alter statements.
 */
using System;
using System.Data;

namespace System.Data.SQLite
{
	/// <summary>
	/// A coulmn definitions for SQLiteTable
	/// </summary>
	public class SQLiteColumn
	{
		public string Name { get; set; }
		public bool PrimaryKey;
		public ColType ColDataType;
		public bool AutoIncrement;
		public bool NotNull;
		public string DefaultValue = "";

		public SQLiteColumn (string colName)
		{
			Name = colName;
			PrimaryKey = false;
			ColDataType = ColType.Text;
			AutoIncrement = false;
		}
		public SQLiteColumn (string colName, ColType colDataType)
		{
			Name = colName;
			PrimaryKey = false;
			ColDataType = colDataType;
			AutoIncrement = false;
		}

		public SQLiteColumn (string colName, bool autoIncrement)
		{
			Name = colName;
			if (autoIncrement)
			{
				PrimaryKey = true;
				ColDataType = ColType.Integer;
				AutoIncrement = true;
			}
			else
			{
				PrimaryKey = false;
				ColDataType = ColType.Text;
				AutoIncrement = false;
			}
		}
		
		public SQLiteColumn (string colName, ColType colDataType, bool primaryKey, bool autoIncrement, bool notNull, string defaultValue)
		{
			Name = colName;
			// When autoIncrement is true, the primaryKey, colDataType, notNull and defaultValue
			// arguments are ignored. The column becomes an integer primary key, and NotNull and
			// DefaultValue keep their initial values.
			if (autoIncrement)
			{
				PrimaryKey = true;
				ColDataType = ColType.Integer;
				AutoIncrement = true;
			} else
			{
				PrimaryKey = primaryKey;
				ColDataType = colDataType;
				AutoIncrement = false;
				NotNull = notNull;
				DefaultValue = defaultValue;
			}
		}

		public SQLiteColumn (IDataReader reader)
		{
			Name = Convert.ToString (reader["name"]);
			// The parse ignores case, so a declared type of "INT", "integer" or "DATETIME" maps to
			// a member. A declared type with no matching member, such as "varchar", makes
			// Enum.Parse throw.
			ColDataType = (ColType)Enum.Parse (typeof(ColType), Convert.ToString (reader["type"]), true);
			NotNull = Convert.ToBoolean (reader["notnull"]);
			DefaultValue = Convert.ToString (reader["dflt_value"]);
			PrimaryKey = Convert.ToBoolean (reader["pk"]);
			// Primary-key columns count as not null whatever the notnull field says. Upgrade
			// relies on this when it skips not-null comparisons for keys.
			if (PrimaryKey)
				NotNull = true;
		}
		public SQLiteColumn (string colName,string defaultValue)
		{
			Name = colName;
			PrimaryKey = false;
			ColDataType = ColType.Text;
			AutoIncrement = false;
			DefaultValue = defaultValue;
		}
	}
}
