using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Plain data holder. Nothing checks that EndTime follows StartTime or that the coordinates are
    /// in range.
    /// </summary>
    public class Workday
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool DayOff { get; set; }

        /// <summary>
        /// Driver may not extended their duty shift time for SMDP state
        /// </summary>
        public bool ShiftEndedOnTime { get; set; }

        /// <summary>
        /// SMDP State has BigDay feature enabled and driver took their breakTaken before the end of their Duty Shift
        /// This allows a driver to work a BigDay.
        /// </summary>
        public bool BigDayTaken { get; set; }

        /// <summary>
        /// Driver took their OOS adverse condition break extension (if enabled) 
        /// </summary>
        public bool AdverseConditionUsed { get; set; }

        public decimal StartLatitude { get; set; }
        public decimal StartLongitude { get; set; }
        public string StartLocation { get; set; }
        public decimal EndLatitude { get; set;}
        public decimal EndLongitude { get; set; }
        public string EndLocation { get; set; }

        /// <summary>
        /// adverseConditionUsed is optional and defaults to false, so calls that omit it record no
        /// adverse-condition extension. Every other property is set straight from its argument.
        /// </summary>
        public Workday(DateTime startTime, DateTime endTime, bool dayOff, bool shiftEndedOnTime, bool bigDayTaken,
            decimal startLatitude, decimal startLongitude, string startLocation, decimal endLatitude, decimal endLongitude, string endLocation,
            bool adverseConditionUsed = false)
        {
            StartTime = startTime;
            EndTime = endTime;
            DayOff = dayOff;
            ShiftEndedOnTime = shiftEndedOnTime;
            BigDayTaken = bigDayTaken;
            StartLatitude = startLatitude;
            StartLongitude = startLongitude;
            StartLocation = startLocation;
            EndLatitude = endLatitude;
            EndLongitude = endLongitude;
            EndLocation = endLocation;
            AdverseConditionUsed = adverseConditionUsed;
        }
    }
}
