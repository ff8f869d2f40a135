/*
 * Represents one span of unidentified driving as a start log item and an optional end log item,
 * and derives its times, duration, location text, origin and comment from those two items.
 * FromLogItemList builds these spans from a flat list of log items. The Assign flag is false at
 * construction and is flipped by ToggleAssigned. When the start or end item is missing, its time
 * falls back to Clock.UtcNow, so an open span is measured up to the current moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyritro.Presentation.ELD
{
    public class ELDUnassignedUseItem
    {
        public Service.ELD.ELDDriverLogItem StartLogItem { get; set; }
        public Service.ELD.ELDDriverLogItem EndLogItem { get; set; }

        public DateTime StartTime => StartLogItem?.StatusTime ?? Clock.UtcNow;
        public DateTime EndTime => EndLogItem?.StatusTime ?? Clock.UtcNow;

        /// <summary>
        /// For a start at 08:00 UTC and an end at 09:30 UTC, this gives 1 hour 30 minutes.
        /// </summary>
        public TimeSpan Duration => EndTime.Subtract(StartTime);
        public string Location
        {
            get
            {
                // A start location "A" and an end location "B" give "A - B", while equal locations
                // give just "A". The separator appears only when both parts are non-empty, and if
                // both locations are missing the result is an empty string.
                var str = "";
                if (StartLogItem != null && !string.IsNullOrEmpty(StartLogItem.Location))
                {
                    str = StartLogItem.Location;
                }
                if (EndLogItem != null && !string.IsNullOrEmpty(EndLogItem.Location) && !str.Equals(EndLogItem.Location))
                {
                    if (!string.IsNullOrEmpty(str)) str += " - ";
                    str += EndLogItem.Location;
                }
                return str;
            }
        }

        public Service.ELD.EventRecordOrigin Origin
        {
            get
            {
                // The result always equals StartLogItem.EventOrigin, and StartLogItem must be
                // non-null here or the property throws.
                var o = Service.ELD.EventRecordOrigin.AutoByELD;

                if (StartLogItem.EventOrigin != o)
                    o = StartLogItem.EventOrigin;

                return o;
            }
        }

        public bool Assign { get; set; }

        public ELDUnassignedUseItem(Service.ELD.ELDDriverLogItem startItem, Service.ELD.ELDDriverLogItem endItem = null)
        {
            StartLogItem = startItem;
            EndLogItem = endItem;
            Assign = false;
        }

        public static List<ELDUnassignedUseItem> FromLogItemList(List<Service.ELD.ELDDriverLogItem> logItems)
        {
            var returnList = new List<ELDUnassignedUseItem>();
            // Each unidentified driving event is paired with the earliest unidentified on-duty
            // event strictly after it, so several driving events can share one end event. A
            // driving event with no later on-duty event is dropped, and an empty input list gives
            // an empty result.
            foreach (var startItem in logItems.Where(l => l.Status == Service.ELD.StatusCode.UnauthorizedDriving).OrderBy(l => l.StatusTime))
            {
                var endItem = logItems.Where(l => l.Status == Service.ELD.StatusCode.UnauthorizedOnDuty && l.StatusTime > startItem.StatusTime).OrderBy(l => l.StatusTime).FirstOrDefault();
                if (endItem != null)
                    returnList.Add(new ELDUnassignedUseItem(startItem, endItem));
            }
            return returnList;
        }

        public void ToggleAssigned()
        {
            Assign = !Assign;
        }

        /// <summary>
        /// GetComment returns the start note whenever it is non-null, even if that note is empty,
        /// and falls back to the end note only when the start note is null. Both HasComment and
        /// GetComment require a non-null StartLogItem.
        /// </summary>
        public bool HasComment => !string.IsNullOrEmpty(StartLogItem.Note) || !string.IsNullOrEmpty(EndLogItem?.Note);
        public string GetComment()
        {
            return StartLogItem.Note ?? EndLogItem?.Note;
        }
    }
}
