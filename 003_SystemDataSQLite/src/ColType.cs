using System;

namespace System.Data.SQLite {
	/// <summary>
	/// The valid data types for Sqlite columns
	/// </summary>
	public enum ColType {
		Text,
		DateTime,
		Integer,
		Decimal,
		BLOB,
		/// <summary>
		/// Names the tables use for the types above.
		/// </summary>
		INT = Integer,
		Int = Integer,
		Long = Integer,
		DATETIME = DateTime
	}
}
