/*
 * Carries the start and end of a report date range as strings under "sdt" and "edt". It has no
 * access modifier, so it is internal to the assembly.
 */
using Newtonsoft.Json;

namespace Cyritro.Service.DVIR.Diatoms
{
    class RequestReportBody
    {
        [JsonProperty (PropertyName = "sdt")]
        public string StartDate { get; set; }

        [JsonProperty (PropertyName = "edt")]
        public string EndDate { get; set; }
    }
}
