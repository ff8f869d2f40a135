using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
	/// <summary>
	/// Base for typed table access. Rows come back as T through Read, and the table name is the
	/// inherited Name.
	/// </summary>
	public abstract class ObjectContext<T>: SQLiteTable
	{
		protected SqlDb db;
		private Type classType;
		
		protected ObjectContext ()
		{
			classType = typeof(T);
		}
		
		/// <summary>
		/// Called once per row while the reader is on that row. It should read only the current row
		/// and must not advance the reader.
		/// </summary>
		protected abstract	T Read (DbDataReader r);
		
		#region SQlite helper
		protected DbParameter CreateParameter (DbType dbType, object v)
		{
			var param 			= new SqliteParameter (dbType);
			param.Value			= v;
			
			return param;
		}
		
		protected DbParameter CreateParameter (string parameterName, DbType dbType, object v)
		{
			var param = new SqliteParameter (dbType);
			param.ParameterName	= parameterName;
			param.Value			= v;
			
			return param;
		}
		#endregion
	    #region Basic Methods
		/// <summary>
		/// Fetch the last insert id; This method doens't work in asynchronous mode (please call it in the same thread).
		/// </summary>
		/// <param name="cmd">Working database command/transaction object</param>
		public long GetLastRowId(DbCommand cmd)
		{
			// last_insert_rowid is tracked per connection, so cmd must belong to the connection
			// that did the insert. On any other connection the result is 0 or the id of a
			// different insert.
			cmd.CommandText = "select last_insert_rowid()";
			return (long)cmd.ExecuteScalar ();
		}
		
		/// <summary>
		/// Delete the specified id from the current table
		/// </summary>
		/// <param name="id">Identifier.</param>
		public int Delete(DbConnection conn,long id)
		{
			var count		= 0;
			
			using (var cmd 	=conn.CreateCommand()) {
				// The table name is formatted into the SQL text. Only the id is bound as a
				// parameter.
				cmd.CommandText = string.Format ("delete from {0} where id = ?;",Name);
				cmd.Parameters.Add (CreateParameter (DbType.Int64,id));
				count = cmd.ExecuteNonQuery ();
			}
			
			return count;
		}
		
		/// <summary>
		/// Select the specified sql and parameters.
		/// </summary>
		/// <param name="sql">Sql.</param>
		/// <param name="parameters">Parameters.</param>
		public List<T> Select(DbConnection conn,string sql,params DbParameter[] parameters)
		{
			var result		= new List<T>();
			
			using (var cmd = conn.CreateCommand ()) {
				cmd.CommandText = sql;
							
				if (parameters != null)
					foreach (var item in parameters) {
						cmd.Parameters.Add (item);
					}
							
				// The reader is closed before the command is disposed, so Read must not keep a
				// reference to it.
				var reader 		= cmd.ExecuteReader ();
							
				while (reader.Read()) {
					result.Add (Read (reader));
				};
				reader.Close ();
			}
			
			return result;
		}
		
		/// <summary>
		/// Gets the count of rows in the current table
		/// </summary>
		/// <value>The count.</value>
		public int Count {
			get {
				object result;
				
				// Opens its own connection instead of db.Connection, so it does not see
				// uncommitted changes held in a transaction on the shared connection.
				using (var conn = db.CreateConnection(db.ConnectionString)) {
					conn.Open ();
					using (var cmd = conn.CreateCommand ()) {
						cmd.CommandText = string.Format ("SELECT count(*) FROM {0};",Name);
						
						result = cmd.ExecuteScalar ();
					}
					conn.Close();
				}
				// SQLite returns count(*) as a 64-bit integer. Convert.ToInt32 narrows it and
				// throws above Int32.MaxValue.
				return Convert.ToInt32 (result);
			}
		}
		
		/// <summary>
		/// Removes all records in the current table; WARNING: It may cause serious problems if the table has specifically data like default currency codes, settings ... 
		/// </summary>
		public virtual void RemoveAll()
		{
			// An empty table costs one count query and no delete.
			if (this.Count == 0)
				return;
			
			using(var conn = db.CreateConnection(db.ConnectionString)){
				conn.Open ();
				using (var cmd = conn.CreateCommand()) {
					cmd.CommandText = string.Format("delete from {0};",Name);
								
					cmd.ExecuteNonQuery ();
				}
				conn.Close();
			}
		}
		#endregion
		#region Data conversion
		public decimal ObjToDecimal (object value, decimal defaultValue =0)
		{
			var result = defaultValue;
			// Both null and DBNull yield defaultValue. The invariant culture makes "1.5" parse the
			// same on every device locale.
			if (value != null && value != System.DBNull.Value)
			{
				result = Convert.ToDecimal(value,System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}
		
		public double ObjToDouble (object value, double defaultValue =0)
		{
			var result = defaultValue;
			if (value != null && value != System.DBNull.Value)
			{
				result = Convert.ToDouble(value,System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}
		#endregion
	}
}
