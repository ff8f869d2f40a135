namespace Cyritro.Service.ELD
{
    /// <summary>
    /// One sample for the positioning compliance check, sent as ELDPopupEvents.PositionCompliance:
    /// whether the position was valid, the odometer then, and the record it came with, if any.
    /// </summary>
    public class PositioningComplianceObject
    {
        public bool IsValidPosition { get; set; }
        public double OdometerMeters { get; set; }
        public ELDSmdpMessage SmdpMessage { get; set; }
    }
}
