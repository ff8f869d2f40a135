using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Represents a single LOGS driver log item in the ELD log file format transmitted from Mobility, and a single LOGS driver log
    ///  item in the MCET Server DriverData
    /// </summary>
    public interface IEldDriverLogItem : System.IEquatable<IEldDriverLogItem>{
        /// <summary>
        /// Every member is settable. Equality comes from IEquatable and its rule lives in each
        /// implementation, so two items with the same fields need not compare equal.
        /// </summary>
        string DriverID { set; get; }
        string CoDriverID { set; get; }
        StatusCode Status { set; get; }
        DateTime StatusTime { set; get; }
        /// <summary>
        /// EventRecordOrigin and EventRecordStatus are both numbered from 1, so an unassigned value
        /// is 0 and matches no named member.
        /// </summary>
        EventRecordOrigin EventOrigin { set; get; }

        /// <summary>
        /// For records that update an existing Event Record this indicates the change
        /// state that requests this event (for example, driver rejecting auto off duty
        /// or the driver editing a duty status entry).
        /// </summary>
        EventRecordStatus EventState { set; get; }

        /// <summary>
        /// If a duty change transition event occurs while driving this list records the
        /// miles, elapsed time, trip and shift driven time at the event transition.
        /// This is stored as X1:X2:X3:X4|Y1:Y2:Y3:Y4 where X and Y are decimal integers of
        /// hectometers and RecLock is the odometer at exceedance. Y is optional and only 
        /// transmitted if update changes the hour meter value
        /// </summary>
        string RecLock { set; get; }

        /// <summary>
        /// GPS Master Switch Open/Closed at time of event
        /// </summary>
        string OpMask { set; get; }
        
        /// <summary>
        /// This is encoded in the following format: (S/N)(3 Digits)(Decimals)(3 Digits)(Decimals) where
        /// S/N Indicates the Latitude North/South.. 
        /// </summary>
        string Latitude { set; get; }

        /// <summary>
        /// Converts <see cref="Latitude"/> into decimal format.
        /// </summary>
        decimal LatitudeDecimal { get; }

        /// <summary>
        /// This is encoded in the following format: (E/W)(3 Digits)(Decimals)(3 Digits)(Decimals) where
        /// E/W Indicates the Longitude East/West..
        /// </summary>
        string Longitude { set; get; }

        /// <summary>
        /// Converts <see cref="Longitude"/> into decimal format.
        /// </summary>
        decimal LongitudeDecimal { get; }
        string Satellite_HDOP { set; get; }
        /// <summary>
        /// Hectometres, 10 per kilometre, so 123456 is 12345.6 km.
        /// </summary>
        decimal OdometerHectometre { set; get; }
        decimal EngineHours { set; get; }
        string Trailer1 { set; get; }
        string Trailer2 { set; get; }
        string Manifest { set; get; }
        string Commodity { set; get; }
        string Shipper { set; get; }
        StatusCode CurrentStatus { set; get; }
        string Timezone { set; get; }
        string RestTime { set; get; }
        string ActiveDriverID { set; get; }
        string DriverType { set; get; }
        decimal DrivenDistance { set; get; }
        int DiagnosticFlag { set; get; }

        /// <summary>
        /// The malfunction index bit numbers are defined as
        /// 
        /// 1: Positioning malfunction logged
        /// 2: ELD sync malfunction logged (clock)
        /// 3: ELD maintenance malfunction logged
        /// 4: Data transfer malfunction logged
        /// 5: Unidentified driving file logged
        /// 6: Power malfunction logged
        /// 7: ELD malfunction logged
        /// 8: Driver authentication malfunction logged
        /// 9: ELD warning logged
        /// 10: ELD Extreme warning logged
        /// 11: Driver logout timeout warning logged
        /// 12: Driver logout timeout can be activated
        /// </summary>
        int MalfunctionFlag { set; get; }
        string Location { set; get; }
        string LocationType { set; get; }
        string ELDId { set; get; }
        string Note { set; get; }
        string ResetType { set; get; }
        int ELDSequence { set; get; }
    }
}
