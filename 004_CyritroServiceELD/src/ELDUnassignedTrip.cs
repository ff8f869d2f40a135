using System;
using System.Collections.Generic;
using System.Linq;
using Cyritro.Service.ELD.Data;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A period the vehicle moved with no driver known, bounded by motion events. A missing Start
    /// (open start) or End (open end, which lasts until now) means that side is not yet known.
    /// </summary>
    public class ELDUnassignedTrip
    {
        public ELDUnassignedTrip(IMotionEventItem start, IMotionEventItem end)
        {
            Start = start;
            End = end;
        }

        public IMotionEventItem Start { get; set; }

        public IMotionEventItem End { get; set; }

        public bool IsOpenStarted
        {
            get { return Start == null; }
        }

        public bool IsOpenEnded
        {
            get { return End == null; }
        }

        public DateTime StartTimeUTC
        {
            get { return Start != null ? Start.EventTimeUTC : DateTime.MinValue; }
        }

        public DateTime EndTimeUTC
        {
            get { return End != null ? End.EventTimeUTC : Clock.UtcNow; }
        }

        /// <summary>
        /// Where this trip lies against another: 1 entirely before it, -1 entirely after it, 0
        /// starting before it and ending within it, 3 containing it, 2 starting within it and
        /// ending after it, 4 within it. An unknown start is taken to be the other trip's start.
        /// </summary>
        public int CompareTo(ELDUnassignedTrip other)
        {
            return compare(other.IsOpenStarted, other.StartTimeUTC, other.EndTimeUTC);
        }

        public int CompareTo(ELDDriverTrip other)
        {
            return compare(other.Start == null, other.StartTimeUTC, other.EndTimeUTC);
        }

        int compare(bool otherOpenStarted, DateTime otherStart, DateTime otherEnd)
        {
            var start = StartTimeUTC;
            if (IsOpenStarted)
                start = otherStart;
            else if (otherOpenStarted)
                otherStart = start;
            var end = EndTimeUTC;

            if (end < otherStart)
                return 1;
            if (start > otherEnd)
                return -1;
            if (start < otherStart)
                return end > otherEnd ? 3 : 0;
            return end > otherEnd ? 2 : 4;
        }

        /// <summary>
        /// Moves the start up to the given log item, never back. A null item leaves the start
        /// unless isOpenStarted asks to make it unknown.
        /// </summary>
        public void AdjustStartParams(ELDDriverLogItem logItem, bool isOpenStarted)
        {
            if (logItem == null)
            {
                if (isOpenStarted)
                    Start = null;
                return;
            }
            if (Start == null || logItem.StatusTime > Start.EventTimeUTC)
            {
                Start = new EventLogItem
                {
                    VehicleID = logItem.VehicleID,
                    EventTimeUTC = logItem.StatusTime,
                    EventType = EventItemType.MotionStart,
                    EventSource = EventItemSource.EMS,
                    Latitude = logItem.LatitudeDecimal,
                    Longitude = logItem.LongitudeDecimal,
                    CityState = logItem.Location,
                    Odometer_HectoMeters = (double)logItem.OdometerHectometre,
                    EngineHours = (double)logItem.EngineHours
                };
            }
        }

        /// <summary>
        /// Pairs motion starts with the next motion end, in time order; a second start before the
        /// end continues the same trip, and an end with no start opens a trip of unknown start.
        /// </summary>
        public static List<ELDUnassignedTrip> FromUnauthorizedDriverLogItems(List<EventLogItem> events)
        {
            var trips = new List<ELDUnassignedTrip>();
            if (events == null)
                return trips;

            ELDUnassignedTrip open = null;
            var ordered = events.GroupBy(e => e.ID).Select(g => g.First())
                .OrderBy(e => e.EventTimeUTC).ThenBy(e => e.EventType);
            foreach (var item in ordered)
            {
                if (item.EventType == EventItemType.MotionStart)
                {
                    if (open == null)
                    {
                        open = new ELDUnassignedTrip(item, null);
                        trips.Add(open);
                    }
                }
                else if (item.EventType == EventItemType.MotionEnd)
                {
                    if (open != null)
                        open.End = item;
                    else
                        trips.Add(new ELDUnassignedTrip(null, item));
                    open = null;
                }
            }
            return trips;
        }
    }
}
