using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
	/// <summary>
	/// A wrapping class for manipulating Sqlite database
	/// </summary>
	public class SqlDb: IDisposable
	{
		private List<SQLiteTable> tables = new List<SQLiteTable>();
		private readonly string connectionString;
		
		public List<SQLiteTable>Tables {
			get { return this.tables; }
		}
		
		private DbConnection connection;

		/// <summary>
		/// Created on first use and reopened whenever it is found closed. All upgrade steps run on
		/// this one connection, so the transaction begun in Create covers every table.
		/// </summary>
		public DbConnection Connection {
			get {
				if (connection==null)
					connection = this.CreateConnection(connectionString);
				if (connection.State == ConnectionState.Closed)
					connection.Open();
				return connection; 
			}
		}
		
		public string ConnectionString {
			get { return connectionString; }
		}
		
		protected readonly string sqlitePath;
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sqlitePath">DB file path; usually its data folder.</param>
		/// <param name="doSerialize">Sets synchronous mode of Sqlite.
		/// doSerialize = True, synchronously (safe but Slow)
		/// doSerialize = False, async mode (not safe but fast)</param>
		public SqlDb (string sqlitePath,bool doSerialize=false)
		{
			this.sqlitePath				= sqlitePath;
			
			// DateTimeKind=Utc makes the provider return DateTime values marked as UTC, which
			// matches how SetDateTimeKindToUTC prepares values for writing.
			connectionString 			= string.Format("data source={0};DateTimeKind=Utc",sqlitePath);
			if (doSerialize)
				SqliteConnection.SetConfig(SQLiteConfig.Serialized);
		}
		
		#region Create DB tables & struct upgrade
		/// <summary>
		/// Create SQLite Connection
		/// </summary>
		public DbConnection CreateConnection (string connectionString)
		{
			return new SqliteConnection (connectionString);
		}
		
		/// <summary>
		/// Setup Automating DB table upgrade when DB version changes
		/// </summary>
		protected bool AutoUpgradeEnabled =true;
		
		protected DbTransaction Upgradetransaction { get; set; }

		/// <summary>
		/// Create all tables and upgrade exist tables because of a struct change
		/// </summary>
		public void Create ()
		{
			var dbVersion = getCurrentDBVersion();
			var schemaVerison = GetSchemaVersion();
			
			// GetSchemaVersion returns 0 by default, and 0 forces the create/upgrade pass on every
			// call. Otherwise the pass runs only when the stored user_version is lower, e.g.
			// stored 2 with schema 3.
			if (dbVersion < schemaVerison || schemaVerison ==0 ) {
				
				Upgradetransaction = Connection.BeginTransaction (IsolationLevel.ReadCommitted);
				try
				{
					this.OnBeforeDBUpgrade(dbVersion);
				
					if (AutoUpgradeEnabled)
					{
						var currenttables 		= this.readTables();
										
						tables.ForEach (t => {
							if (!currenttables.Contains(t.Name))
							{
								t.Create (Connection);
							}
							
							else
							{
								t.Upgrade(Connection);
							}
						});
					}
					
					// The version is written inside the transaction. A rollback therefore also
					// keeps the old version, and the upgrade runs again on the next Create.
					setCurrentDBVersion (schemaVerison);
					
					this.OnAfterDBUpgrade(dbVersion,schemaVerison);
					
					Upgradetransaction.Commit();
				}
				catch(Exception) {
					// Failures end in a rollback and are not rethrown. Create returns the same way
					// whether the upgrade committed or was rolled back.
					try
					{
						Upgradetransaction.Rollback ();
					}
					 catch (Exception) {
					}
				}
			}
		}
		
		private List<string> readTables ()
		{
			var result 						= new List<string>();
			
			using (var cmd 	= Connection.CreateCommand()) {	
				// Temp tables are included, so a temp table with a defined name counts as existing
				// and goes to Upgrade rather than Create.
				cmd.CommandText 			= "SELECT tbl_name as name FROM sqlite_master where type = 'table' UNION SELECT tbl_name FROM sqlite_temp_master where type = 'table' ;";
			
				var Reader 					= cmd.ExecuteReader ();
		
				while (Reader.Read()) {
					result.Add (Convert.ToString(Reader["name"]));
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// user_version is 0 in a newly created database file, so a first run always sees dbVersion
		/// 0.
		/// </summary>
		protected int getCurrentDBVersion() {
			var result						= 0;
			
			using (var cmd	= Connection.CreateCommand())
			{
				cmd.CommandText				= "PRAGMA user_version;";
				
				result						= Convert.ToInt32(cmd.ExecuteScalar());
			}
			
			return result;
		}
		
		/// <summary>
		/// Mark the new DB version
		/// </summary>
		/// <param name="version">Version.</param>		
		protected void setCurrentDBVersion(int version) {
			using (var cmd	= Connection.CreateCommand())
			{
				cmd.CommandText				= string.Format ("PRAGMA user_version = {0};",version);
				cmd.ExecuteNonQuery();
			}
		}
		
		/// <summary>
		/// Obtain version information for DB-table configuration
		/// </summary>
		/// <returns></returns>
		protected virtual int GetSchemaVersion() {
			return 0;
		}
		
		/// <summary>
		/// Executed before DB upgrade; Override to alter DB (Before create/upgrading the tables)
		/// </summary>
		/// <param name="dbVersion">Current DB version</param>
		protected virtual void OnBeforeDBUpgrade(int dbVersion)
		{
			
		}
		
		/// <summary>
		/// Executed a DB upgrade; Override to alter DB (Updating all tables)
		/// </summary>
		/// <param name="oldVersion">Old DB version</param>
		/// <param name="newVersion">Current DB version</param>
		protected virtual void OnAfterDBUpgrade(int oldVersion,int newVersion)
		{
			
		}
		#endregion
		#region IDispose
		/// <summary>
		///  Close connection to DB
		/// </summary>
		public void Close()
		{
			if (connection==null)
				return;
				
			// Only an open connection is closed. The instance stays usable, because Connection
			// reopens it on the next access.
			if (connection.State != ConnectionState.Open)
				return;
			
			connection.Close();
		}
		
		/// <summary>
		/// Close connection to DB and release resources 
		/// </summary>
		public virtual void Dispose () {
			Close ();
			
			if (connection != null)
				connection.Dispose();
			// Cleared so that Connection builds a fresh connection if the instance is used after
			// Dispose.
			connection = null;
		}
		
		/// <summary>
		/// Closes connection to DB and delete DB
		/// <para>Recommended that you leave this as it is.</para>
		/// </summary>
		public virtual void Remove()
		{
			// Only the shared connection is closed, not connections made through CreateConnection.
			// Any error, such as a locked file, is ignored, so the file may still exist
			// afterwards.
			try {
				this.Close();
				if (File.Exists(this.sqlitePath)) {
					var file = new FileInfo (this.sqlitePath);
					// Clears the read-only flag so File.Delete is not refused because of it.
					file.IsReadOnly = false;
					File.Delete (this.sqlitePath);
				}
			}
			catch {
			}
		}
		#endregion
	}
}
