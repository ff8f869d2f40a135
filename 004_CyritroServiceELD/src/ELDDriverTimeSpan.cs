using System;
using System.Data.Common;
using System.Data.SQLite;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A period of a driver's log read from a query row with StartStatusTime and EndStatusTime
    /// columns; Combine stretches it over a following period that overlaps it.
    /// </summary>
    public class ELDDriverTimeSpan
    {
        public ELDDriverTimeSpan(DbDataReader reader)
        {
            StartStatusTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(reader["StartStatusTime"]));
            EndStatusTime = SQLiteTable.SetDateTimeKindToUTC(Convert.ToDateTime(reader["EndStatusTime"]));
        }

        public DateTime StartStatusTime { get; private set; }

        public DateTime EndStatusTime { get; private set; }

        public TimeSpan Duration
        {
            get { return EndStatusTime - StartStatusTime; }
        }

        public void Combine(ELDDriverTimeSpan span)
        {
            if (span.StartStatusTime < StartStatusTime)
                StartStatusTime = span.StartStatusTime;
            if (span.EndStatusTime > EndStatusTime)
                EndStatusTime = span.EndStatusTime;
        }
    }
}
