/*
 * Holds one vehicle motion event: when it happened, its type and source, where it happened, and
 * the odometer and engine-hour readings. ID is set by the table after insert.
 */
using System;

namespace Cyritro.Service.ELD.Data
{
	public class EventLogItem : IMotionEventItem
	{
        public int ID { get; internal set; }
        public string VehicleID { get; set; }
		public DateTime EventTimeUTC { get; set; }
        public EventItemType EventType { get; set; }
        public EventItemSource EventSource { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string CityState { get; set; }
        /// <summary>
        /// Odometer in hectometres, matching the 'hM' suffix printed by ToString.
        /// </summary>
        public double Odometer_HectoMeters { get; set; }
        public double EngineHours { get; set; }

        /// <summary>
        /// ID ({7}) is printed first, then the time as ddMMyyyy HHmmss. VehicleID and CityState are
        /// left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{7}][{0:ddMMyyyy HHmmss}]; {1}; {2}; {3}, {4}; {5}hM; {6}Hrs;",
                EventTimeUTC, EventType, EventSource, Latitude, Longitude, Odometer_HectoMeters, EngineHours, ID);
        }
    }
}
