/*
 * Holds one inspection report entry as read from the service, with each property bound to a
 * three-letter JSON key. Its fields and keys are the same as SubmitInspectionBody's, without the
 * update type and driver id.
 */
using System;

using Newtonsoft.Json;

namespace Cyritro.Service.DVIR.Diatoms
{
    public class ReportListResponse
    {
        [JsonProperty (PropertyName = "ver")]
        public int Version { get; set; }

        [JsonProperty (PropertyName = "dat")]
        public string Date { get; set; }

        [JsonProperty (PropertyName = "rid")]
        public string ReportId { get; set; }

        [JsonProperty (PropertyName = "sum")]
        public string Summary { get; set; }

        /// <summary>
        /// The report's defect values travel as one string, the same field SubmitInspectionBody
        /// fills from Defects.DefectValues.
        /// </summary>
        [JsonProperty (PropertyName = "val")]
        public string Values { get; set; }

        [JsonProperty (PropertyName = "com")]
        public string Comments { get; set; }

        [JsonProperty (PropertyName = "tr1")]
        public string Trailer1Name { get; set; }

        [JsonProperty (PropertyName = "tr2")]
        public string Trailer2Name { get; set; }
    }
}
