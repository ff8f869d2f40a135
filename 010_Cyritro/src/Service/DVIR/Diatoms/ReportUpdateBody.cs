/*
 * Builds the JSON body for a report status update. The main constructor copies a
 * DVIRInspectionReportUpdateItem and derives two boolean flags from its status. The parameterless
 * constructor leaves every property at its default, so the object can be filled later.
 */
using Newtonsoft.Json;

namespace Cyritro.Service.DVIR.Diatoms
{
    public class ReportUpdateBody
    {
        [JsonProperty (PropertyName = "utp")]
        public DvirReportUpdateType UpdateType { get; set; }

        [JsonProperty (PropertyName = "rid")]
        public string ReportId { get; set; }

        [JsonProperty (PropertyName = "dat")]
        public string Date { get; set; }

        [JsonProperty (PropertyName = "did")]
        public string DriverId { get; set; }

        [JsonProperty (PropertyName = "sta")]
        public UpdateStatusType UpdateStatusType { get; set; }

        [JsonProperty (PropertyName = "com")]
        public string Comments { get; set; }

        [JsonProperty (PropertyName = "rrd")]
        public bool RepairRequired { get; set; }

        [JsonProperty (PropertyName = "dcd")]
        public bool DefectsCorrected { get; set; }

        public ReportUpdateBody ()
        {
        }

        public ReportUpdateBody (DVIRInspectionReportUpdateItem ru)
        {
			// Both flags come from the one status value, so at most one of them is true. Any other
			// status leaves both false.
			bool defectsCorrected = (UpdateStatusType.VehicleSatisfactoryDefectsCorrected == ru.Status);
			bool repairRequired = (UpdateStatusType.VehicleUnsatisfactoryRepairRequired == ru.Status);

            ReportId = ru.ReportId;
            Comments = ru.Comments;
            // The pattern uses a 24-hour clock and no zone offset. For example, 2:05:09 PM on 3
            // March becomes "…-03-03 14:05:09". The receiver gets no indication of which zone
            // ru.Date was in.
            Date = ru.Date.ToString("yyyy-MM-dd HH:mm:ss");
            DriverId = ru.DriverId;
            UpdateType = ru.UpdateType;
            UpdateStatusType = ru.Status;
			DefectsCorrected = defectsCorrected;
			RepairRequired = repairRequired;
        }
    }
}
