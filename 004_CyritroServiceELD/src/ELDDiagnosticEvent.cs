/*
 * Holds one malfunction or data diagnostic to be listed: its description, its code, its kind, the
 * time it happened and any troubleshooting codes.
 */
using System;
using System.Collections.Generic;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// A malfunction or data diagnostic that is currently in effect, as listed to the driver.
    /// </summary>
    public class ELDDiagnosticEvent
    {
        public ELDDiagnosticEvent(string description, string malfunctionDiagnosticCode, ELDDiagnosticEventType type, DateTime eventDateTime, List<string> troubleshootCodes = null)
        {
            Description = description;
            MalfunctionDiagnosticCode = malfunctionDiagnosticCode;
            Type = type;
            EventDateTime = eventDateTime;
            // A null list of troubleshooting codes becomes a new empty list, so an event built
            // here never starts with a null list.
            TroubleshootCode = troubleshootCodes ?? new List<string>();
        }

        public string Description { get; set; }
        public string MalfunctionDiagnosticCode { get; set; }
        public ELDDiagnosticEventType Type { get; set; }
        public DateTime EventDateTime { get; set; }
        public List<string> TroubleshootCode { get; set; }
    }
}
