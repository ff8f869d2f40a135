using System;
using System.Collections.Generic;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A stored period of movement: the log item that started it (driving, yard move, personal
    /// conveyance, exempt or unassigned driving) and the duty status that ended it; End is null
    /// while the trip is still open.
    /// </summary>
    public class ELDDriverTrip
    {
        public ELDDriverTrip(ELDDriverLogItem start, ELDDriverLogItem end)
        {
            Start = start;
            End = end;
        }

        public ELDDriverLogItem Start { get; set; }

        public ELDDriverLogItem End { get; set; }

        public DateTime StartTimeUTC
        {
            get { return Start != null ? Start.StatusTime : DateTime.MinValue; }
        }

        /// <summary>
        /// An open trip lasts until now.
        /// </summary>
        public DateTime EndTimeUTC
        {
            get { return End != null ? End.StatusTime : Clock.UtcNow; }
        }

        static bool IsTripStart(StatusCode status)
        {
            switch (status)
            {
                case StatusCode.Driving:
                case StatusCode.UnauthorizedDriving:
                case StatusCode.YardMoveOn:
                case StatusCode.PersonalUseOn:
                case StatusCode.ExemptDriving:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs each trip start with the end record that follows it for the same driver, in the
        /// order the trip query returns them (driver, then time).
        /// </summary>
        public static List<ELDDriverTrip> FromLogItems(List<ELDDriverLogItem> items)
        {
            var trips = new List<ELDDriverTrip>();
            if (items == null)
                return trips;

            ELDDriverTrip open = null;
            foreach (var item in items)
            {
                if (IsTripStart(item.Status))
                {
                    // A start inside an open trip of the same driver continues that trip.
                    if (open == null || open.Start.DriverID != item.DriverID)
                    {
                        open = new ELDDriverTrip(item, null);
                        trips.Add(open);
                    }
                }
                else if (open != null && open.Start.DriverID == item.DriverID)
                {
                    open.End = item;
                    open = null;
                }
            }
            return trips;
        }
    }
}
