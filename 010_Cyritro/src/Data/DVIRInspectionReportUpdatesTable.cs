/*
 * Keeps DVIR inspection report updates in a SQLite table, one row per update, with an integer id
 * column and the report id they belong to. Save inserts when the item's ID is zero and updates by
 * id otherwise, and logs and ignores database errors. Lookups, an existence check and deletes
 * filter by report id, comments and date, and PurgeDvirReportUpdateItems removes rows older than
 * 28 days. Empty or null strings are written as database NULL through getStringParameter, and
 * every method opens and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritro.Service.DVIR;
using Evteza;
using Evteza.Diagnostics;

namespace Cyritro.Data
{
	public class DVIRInspectionReportUpdatesTable : System.Data.SQLite.ObjectContext<DVIRInspectionReportUpdateItem>
	{
		private const string TAG = "DVIRInspectionReportUpdates";

		public DVIRInspectionReportUpdatesTable(System.Data.SQLite.SqlDb db)
		{
			this.db = db;

			Name = TAG;

			// The id column is added with the true flag, unlike every other column.
			AddColumn("id", true);
			AddColumn("avlid");
			AddColumn("driverid");
			AddColumn("updatetype", System.Data.SQLite.ColType.Int);
			AddColumn("date", System.Data.SQLite.ColType.DATETIME);
			AddColumn("reportid");
			AddColumn("comments");
			AddColumn("status");
		}

		protected override DVIRInspectionReportUpdateItem Read(System.Data.Common.DbDataReader r)
		{
			return new DVIRInspectionReportUpdateItem(r);
		}

		public void Save(DVIRInspectionReportUpdateItem item)
		{
			var updating = false;

			string command;

			// A zero ID marks an item that has not been stored yet, so it is inserted; any other
			// ID updates the row with that id.
			if (item.ID != 0)
			{
				command = String.Format(@"update [{0}] SET 
  [avlid] = ?
  ,[driverid] = ?
  ,[updatetype] = ?
  ,[date] = ?
  ,[reportid] = ?
  ,[comments] = ?
  ,[status] = ?
WHERE [id] = ?;", Name);
			}
			else
			{
				// The flag is true only on the insert path, which has no id placeholder.
				updating = true;
				command = String.Format(@"insert into {0} (
              [avlid]
              ,[driverid]
              ,[updatetype]
              ,[date]
              ,[reportid]
              ,[comments]
              ,[status]
            ) values (?,?,?,?,?,?,?)", Name);
			}
			// Bound only on the update path, as the final parameter for the WHERE [id]
			// placeholder.
			var pID = CreateParameter(DbType.Int32, item.ID);

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandText = command;

					// The avlid value comes from the DVIR service's current state, not from the
					// item, so a stored row records the AVL id at the moment of saving.
					cmd.Parameters.Add(getStringParameter(DvirService.This.AvlIdState.Value));
					cmd.Parameters.Add(getStringParameter(item.DriverId));
					// Parameters are positional, so these seven must stay in the column order used
					// by both the insert and the update text.
					cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.UpdateType));
					cmd.Parameters.Add(CreateParameter(DbType.DateTime, item.Date));
					cmd.Parameters.Add(getStringParameter(item.ReportId));
					cmd.Parameters.Add(getStringParameter(item.Comments));
					cmd.Parameters.Add(CreateParameter(DbType.Int32, (int)item.Status));

					if (!updating)
						cmd.Parameters.Add(pID);

					// Excecute inside a try catch to ignore Duplicate Key Violations
					try
					{
						cmd.ExecuteNonQuery();
					}catch(Exception e)
					{
						// Any failure ends here, so callers cannot tell whether the row was
						// written.
						Logger.Error(TAG, e.Message, e.InnerException);
					}
				}

				conn.Close();
			}
		}

		public List<DVIRInspectionReportUpdateItem> GetDvirReportUpdatesByReportId(string reportId)
		{
			List<DVIRInspectionReportUpdateItem> items;

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				// Returns every update row for the report, or an empty list when none match.
				items = Select(conn, String.Format("select * from {0} where [reportid] = ?"
				                                                        , Name)
				                                                       ,CreateParameter(DbType.String, reportId));

				conn.Close();
			}
			return items;
		}

		public bool ReportUpdateExists(string reportId, string comments, DateTime date)
		{
			bool exists = false;
			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				using (var cmd = conn.CreateCommand())
				{
					// A row counts as a match only when report id, comments and date are all
					// equal.
					cmd.CommandText = String.Format("SELECT count(*) FROM {0} where [reportid] = ? and [comments] = ? and [date] = ?", Name);
					cmd.Parameters.Add(getStringParameter(reportId));
					cmd.Parameters.Add(getStringParameter(comments));
					cmd.Parameters.Add(CreateParameter(DbType.DateTime, date));

					if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
						exists = true;

				}

				conn.Close();
			}

			return exists;
		}

		public bool PurgeDvirReportUpdateItems() 
		{
			// A Dvir Inspection Report Update has a status of Submitted for 28 days
			DateTime maxDate = DateTime.Today.AddDays(-28);

			// The cutoff is local midnight 28 days before today, converted to UTC so it can be
			// compared with the stored dates.
			DateTime startDate = maxDate.ToUniversalTime();

			bool success = false;

			var command = String.Format(@"delete from {0} where [date] < ?;", Name);
			var pDate = CreateParameter(DbType.DateTime, startDate);
			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandText = command;
					cmd.Parameters.Add(pDate);

					try
					{
						// Returns true only when at least one row was removed, so an empty table
						// or a failed command both give false.
						success = (cmd.ExecuteNonQuery() > 0);
					}
					catch (Exception e)
					{
						Logger.Error(TAG, e);
					}
				}

				conn.Close();
			}
			return success;
		}

		public bool DeleteDvirReportUpdateItems(string reportId)
		{
			bool success = false;

			var command = String.Format(@"delete from {0} where [reportid] = ?;", Name);

			using (var conn = db.CreateConnection(db.ConnectionString))
			{
				conn.Open();

				using (var cmd = conn.CreateCommand())
				{
					cmd.CommandText = command;
					cmd.Parameters.Add(getStringParameter(reportId));
					try
					{
						// False means either that no row had this report id or that the delete
						// threw and was logged.
						success = (cmd.ExecuteNonQuery() > 0);
					}
					catch (Exception e)
					{
						Logger.Error(TAG, e);
					}
				}

				conn.Close();
			}

			return success;
		}

		System.Data.Common.DbParameter getStringParameter(string value)
		{
			System.Data.Common.DbParameter parameter;
			// Null and empty strings both become DBNull, so the database stores NULL for either.
			if (String.IsNullOrEmpty(value))
			{
				parameter = CreateParameter(DbType.String, DBNull.Value);
			}else{
				parameter = CreateParameter(DbType.String, value);
			}
			return parameter;
		}

		System.Data.Common.DbParameter getDateTimeParameter(DateTime value)
		{
			System.Data.Common.DbParameter parameter;

			// DateTime.MinValue stands for no date and is written as NULL.
			if (value == DateTime.MinValue)
			{
				parameter = CreateParameter(DbType.DateTime, DBNull.Value);
			}else{
				parameter = CreateParameter(DbType.DateTime, value);
			}
			return parameter;
		}
	}
}
