/*
 * Plain data holder for driver time counters: work, break, today, since last break or rest, and
 * logon, all stored as long.
 */
using Evteza.IO;

namespace Cyritro.Qube
{
	public class Driver
	{
		public Driver ()
		{
		}

		public long WorkTime { get; set; }

		public long BreakTime { get; set; }

		public long TodayTime { get; set; }

		public long SinceLastBreak { get; set; }

		public long SinceLastResting { get; set; }

		public long LogonTime { get; set; }
	}
}
