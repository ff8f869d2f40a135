using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A location text given to a driver's log item; LocationType "M" marks a manual entry.
    /// </summary>
    public class ELDDriverLogLocation
    {
        public string DriverID { get; set; }
        public int DriverLogID { get; set; }
        public StatusCode Status { get; set; }
        public DateTime StatusTime { get; set; }
        public string Location { get; set; }
        public string LocationType { get; set; }
    }
}
