/*
 * Builds the JSON body for submitting an inspection report. It copies a DVIRInspectionReportItem
 * field by field and adds the update type the caller passes in. Its keys match ReportListResponse
 * plus "utp" and "did".
 */
using System;

using Newtonsoft.Json;

namespace Cyritro.Service.DVIR.Diatoms
{
    public class SubmitInspectionBody
    {
        [JsonProperty(PropertyName = "ver")]
        public int Version { get; set; }

        [JsonProperty(PropertyName = "dat")]
        public string Date { get; set; }

        [JsonProperty(PropertyName = "rid")]
        public string ReportId { get; set; }

        [JsonProperty(PropertyName = "sum")]
        public string Summary { get; set; }

        [JsonProperty(PropertyName = "val")]
        public string Values { get; set; }

        [JsonProperty(PropertyName = "com")]
        public string Comments { get; set; }

        [JsonProperty(PropertyName = "tr1")]
        public string Trailer1Name { get; set; }

        [JsonProperty(PropertyName = "tr2")]
        public string Trailer2Name { get; set; }

        [JsonProperty(PropertyName = "utp")]
        public DvirReportUpdateType UpdateType { get; set; }

        [JsonProperty(PropertyName = "did")]
        public string DriverId { get; set; }

        /// <summary>
        /// ri and ri.Defects must be non-null because both are dereferenced. The update type is not
        /// taken from ri but from the caller.
        /// </summary>
        public SubmitInspectionBody(DVIRInspectionReportItem ri, DvirReportUpdateType updateType)
        {
            Version = ri.Version;
            ReportId = ri.ReportId;
            Summary = ri.Summary;
            // Defects are flattened to the single DefectValues string sent under "val".
            Values = ri.Defects.DefectValues;
            Comments = ri.Comments;
            Trailer1Name = ri.Trailer1Name;
            Trailer2Name = ri.Trailer2Name;
            // Uses the same yyyy-MM-dd HH:mm:ss pattern as ReportUpdateBody, with no offset.
            Date = ri.Date.ToString("yyyy-MM-dd HH:mm:ss");
            DriverId = ri.DriverId;
            UpdateType = updateType;
        }
    }
}
