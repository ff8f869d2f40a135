using System;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// One stored malfunction or data diagnostic event (ELD event type 7); ID stays 0 until saved.
    /// </summary>
    public class ELDDiagnosticItem
    {
        public int ID { get; set; }
        public string DriverID { get; set; }
        public StatusCode Status { get; set; }
        public DateTime StatusTime { get; set; }
        public decimal Odometer { get; set; }
        public decimal EngineHours { get; set; }
        public string CMVOrderNumber { get; set; }
        public int EventType { get; set; }
        public ELDDiagnosticEventCode EventCode { get; set; }
        public int ELDSequence { get; set; }
        public string MalfunctionDiagnosticCode { get; set; }
    }
}
