/*
 * Runs the SqlDb schema logic against a real SQLite file. Tables are declared column by column,
 * and Create builds them, upgrades them by adding columns, rebuilds a table when a column is gone,
 * or rolls back on failure. TestDb supplies the schema version, an upgrade hook and raw queries,
 * and PartTable maps rows to Part with typed insert and select helpers. Reopening the same path
 * with a higher version simulates a newer app.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Cyritro.Tests.SystemDataSQLite
{
	class Part
	{
		public long Id;
		public string Name;
		/// <summary>
		/// Qty is kept as object so the tests see the raw value the reader returns, or null when
		/// the table has no qty column.
		/// </summary>
		public object Qty;
	}

	// A typed table as the app's tables build them: columns in the constructor, rows through Read.
	class PartTable : ObjectContext<Part>
	{
		public PartTable(SqlDb db, params string[] extraColumns)
		{
			this.db = db;
			Name = "tblPart";
			AddColumn("id", true);
			// Another test shows that a column declared with these arguments rejects an insert
			// that leaves it out.
			AddColumn("name", ColType.Text, false, false, true, "");
			if (extraColumns.Contains("qty"))
				AddColumn("qty", ColType.Integer, false, false, false, "5");
			if (extraColumns.Contains("note"))
				AddColumn("note", ColType.Text);
		}

		protected override Part Read(DbDataReader r)
		{
			// The row may come from a schema without qty, so the column is looked up by name
			// before it is read.
			var hasQty = Enumerable.Range(0, r.FieldCount).Any(i => r.GetName(i) == "qty");
			return new Part { Id = Convert.ToInt64(r["id"]), Name = Convert.ToString(r["name"]), Qty = hasQty ? r["qty"] : null };
		}

		public long Insert(DbConnection conn, string name)
		{
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = string.Format("insert into {0} (name) values (?)", Name);
				cmd.Parameters.Add(CreateParameter(DbType.String, name));
				cmd.ExecuteNonQuery();
				return GetLastRowId(cmd);
			}
		}

		public List<Part> ByName(DbConnection conn, string name)
		{
			return Select(conn, string.Format("select * from {0} where name = ?", Name), CreateParameter(DbType.String, name));
		}

		public List<Part> All(DbConnection conn)
		{
			return Select(conn, string.Format("select * from {0} order by id", Name));
		}

		/// <summary>
		/// These expose the protected converters, with -1 as the result for null or DBNull.
		/// </summary>
		public decimal ToDecimal(object v) { return ObjToDecimal(v, -1); }
		public double ToDouble(object v) { return ObjToDouble(v, -1); }
	}

	class TestDb : SqlDb
	{
		private readonly int version;
		public Action<int> BeforeUpgrade;

		public TestDb(string path, int version, params SQLiteTable[] tables) : base(path)
		{
			this.version = version;
			Tables.AddRange(tables);
		}

		/// <summary>
		/// Create makes no upgrade pass when this equals StoredVersion, as the same-version test
		/// shows.
		/// </summary>
		protected override int GetSchemaVersion() { return version; }
		protected override void OnBeforeDBUpgrade(int dbVersion) { if (BeforeUpgrade != null) BeforeUpgrade(dbVersion); }
		public int StoredVersion { get { return getCurrentDBVersion(); } }

		/// <summary>
		/// Returns the first column of each row as text; tests also pass inserts through it, since
		/// ExecuteReader still runs the statement.
		/// </summary>
		public List<string> Query(string sql)
		{
			var result = new List<string>();
			using (var cmd = Connection.CreateCommand())
			{
				cmd.CommandText = sql;
				using (var r = cmd.ExecuteReader())
					while (r.Read())
						result.Add(Convert.ToString(r[0]));
			}
			return result;
		}
	}

	public class SqlDbTests : IDisposable
	{
		/// <summary>
		/// xUnit builds one instance per test, so each test gets its own directory and database
		/// file.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "cyritro-sqldb-" + Guid.NewGuid().ToString("N"));
		private readonly string path;

		public SqlDbTests()
		{
			Directory.CreateDirectory(dir);
			path = Path.Combine(dir, "test.db");
		}

		public void Dispose()
		{
			// An IOException while deleting, such as one from a file still in use, is swallowed so
			// cleanup does not fail the test.
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		private TestDb Open(int version, params string[] extraColumns)
		{
			var db = new TestDb(path, version);
			// The table must be in Tables before Create runs, because Create builds or upgrades
			// the listed tables.
			db.Tables.Add(new PartTable(db, extraColumns));
			db.Create();
			return db;
		}

		[Fact]
		public void Create_MakesTheTable_AndRowsReadBack()
		{
			using (var db = Open(1, "qty"))
			{
				var table = (PartTable)db.Tables[0];
				var id = table.Insert(db.Connection, "bolt");
				table.Insert(db.Connection, "nut");

				var nut = table.ByName(db.Connection, "nut").Single();
				// Ids come out consecutive, and qty reads back as a long that holds its default of
				// 5.
				Assert.Equal(id + 1, nut.Id);
				Assert.Equal(5L, nut.Qty);
				Assert.Equal(2, table.Count);
				Assert.Equal(1, db.StoredVersion);
			}
		}

		[Fact]
		public void NewerSchema_AddsTheColumn_KeepingRows_AndRunsOncePerVersion()
		{
			using (var db = Open(1))
				((PartTable)db.Tables[0]).Insert(db.Connection, "bolt");

			using (var db = Open(2, "qty"))
			{
				var row = ((PartTable)db.Tables[0]).All(db.Connection).Single();
				Assert.Equal("bolt", row.Name);
				Assert.Equal(5L, row.Qty);
				Assert.Equal(2, db.StoredVersion);
			}

			// Same version again: no pass, so a column added without a version bump is not made.
			using (var db = Open(2, "qty", "note"))
				Assert.DoesNotContain("note", db.Query("select name from pragma_table_info('tblPart')"));
		}

		[Fact]
		public void NewerSchema_DroppingAColumn_RebuildsTheTableWithItsRows()
		{
			using (var db = Open(1, "qty", "note"))
			{
				var table = (PartTable)db.Tables[0];
				table.Insert(db.Connection, "bolt");
				table.Insert(db.Connection, "nut");
			}

			using (var db = Open(2, "qty"))
			{
				var table = (PartTable)db.Tables[0];
				// Dropping note leaves only the declared columns and no helper table, keeps both
				// rows, and the next insert after the two rows gets id 3.
				Assert.Equal(new[] { "id", "name", "qty" }, db.Query("select name from pragma_table_info('tblPart')"));
				Assert.Equal(new[] { "tblPart" }, db.Query("select name from sqlite_master where type = 'table' and name like '%Part'"));
				Assert.Equal(new[] { "bolt", "nut" }, table.All(db.Connection).Select(p => p.Name));
				Assert.Equal(3, table.Insert(db.Connection, "washer"));
			}
		}

		[Fact]
		public void FailedUpgrade_RollsBack_AndRunsAgainOnTheNextCreate()
		{
			using (var db = new TestDb(path, 3))
			{
				db.Tables.Add(new PartTable(db));
				db.BeforeUpgrade = v => { throw new InvalidOperationException(); };
				db.Create();
				// The hook's exception rolls the whole upgrade back, leaving no table and a
				// version of 0, and Create returns without rethrowing.
				Assert.Equal(0, db.StoredVersion);
				Assert.Empty(db.Query("select name from sqlite_master where name = 'tblPart'"));

				db.BeforeUpgrade = null;
				db.Create();
				Assert.Equal(3, db.StoredVersion);
				Assert.Single(db.Query("select name from sqlite_master where name = 'tblPart'"));
			}
		}

		[Fact]
		public void Create_WritesEachColumnsTypeConstraintAndDefault()
		{
			var table = new SQLiteTable("tblDefaults");
			table.AddColumn("id", true);
			table.AddColumn("code", ColType.Text, false, false, true, "");
			table.AddColumn("label", ColType.Text, false, false, false, "it's");
			table.AddColumn("rate", ColType.Decimal, false, false, false, "1.5");
			table.AddColumn("count", ColType.Integer, "7");
			using (var db = new TestDb(path, 1, table))
			{
				db.Create();
				// Types are written as declared, and the quote in "it's" survives as a column
				// default.
				Assert.Equal(new[] { "integer", "text", "text", "decimal", "integer" }, db.Query("select lower(type) from pragma_table_info('tblDefaults')"));

				db.Query("insert into tblDefaults (code) values ('A')");
				Assert.Equal(new[] { "A|it's|1.5|7" }, db.Query("select code || '|' || label || '|' || rate || '|' || count from tblDefaults"));
				Assert.ThrowsAny<DbException>(() => db.Query("insert into tblDefaults (label) values ('x')"));
			}
		}

		[Fact]
		public void ObjectContext_DeletesById_CountsAndRemovesAll()
		{
			using (var db = Open(1))
			{
				var table = (PartTable)db.Tables[0];
				var bolt = table.Insert(db.Connection, "bolt");
				table.Insert(db.Connection, "nut");

				// Delete returns the number of rows removed: 1 the first time, then 0 once the id
				// is gone.
				Assert.Equal(1, table.Delete(db.Connection, bolt));
				Assert.Equal(0, table.Delete(db.Connection, bolt));
				Assert.Equal(new[] { "nut" }, table.All(db.Connection).Select(p => p.Name));

				table.RemoveAll();
				Assert.Equal(0, table.Count);
			}
		}

		[Fact]
		public void Values_ConvertTheSameOnEveryLocale()
		{
			var culture = Thread.CurrentThread.CurrentCulture;
			// de-DE writes decimals with a comma, so reading "1.5" as 1.5 shows that the
			// converters do not follow the thread culture.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				var table = new PartTable(null);
				Assert.Equal(1.5m, table.ToDecimal("1.5"));
				Assert.Equal(2.25, table.ToDouble("2.25"));
				Assert.Equal(-1m, table.ToDecimal(DBNull.Value));
				Assert.Equal(-1.0, table.ToDouble(null));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void Dates_AreMadeUtc_AndKeepTheirValueInTheTable()
		{
			var local = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Local);
			// A local time is converted to UTC, while an unspecified time keeps its ticks and is
			// only relabelled as UTC.
			Assert.Equal(local.ToUniversalTime(), SQLiteTable.SetDateTimeKindToUTC(local));
			var unspecified = new DateTime(2024, 3, 4, 10, 0, 0);
			Assert.Equal(DateTimeKind.Utc, SQLiteTable.SetDateTimeKindToUTC(unspecified).Kind);
			Assert.Equal(unspecified.Ticks, SQLiteTable.SetDateTimeKindToUTC(unspecified).Ticks);

			var table = new SQLiteTable("tblTimes");
			table.AddColumn("t", ColType.DateTime);
			using (var db = new TestDb(path, 1, table))
			{
				db.Create();
				var when = new DateTime(2024, 3, 4, 10, 0, 0, DateTimeKind.Utc);
				using (var cmd = db.Connection.CreateCommand())
				{
					cmd.CommandText = "insert into tblTimes (t) values (?)";
					var p = cmd.CreateParameter();
					p.DbType = DbType.DateTime;
					p.Value = when;
					cmd.Parameters.Add(p);
					cmd.ExecuteNonQuery();
					cmd.CommandText = "select t from tblTimes";
					cmd.Parameters.Clear();
					// Only the ticks are compared, so the Kind the reader assigns does not matter,
					// but the stored clock value must not shift.
					Assert.Equal(when.Ticks, ((DateTime)cmd.ExecuteScalar()).Ticks);
				}
			}
		}

		[Fact]
		public void Remove_DeletesTheDatabaseFile()
		{
			using (var db = Open(1))
			{
				// The file is made read-only first to show that Remove still deletes it.
				File.SetAttributes(path, FileAttributes.ReadOnly);
				db.Remove();
				Assert.False(File.Exists(path));
			}
		}
	}
}
