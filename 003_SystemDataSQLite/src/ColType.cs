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
		BLOB
	}
}
