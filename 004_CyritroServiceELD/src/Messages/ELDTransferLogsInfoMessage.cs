using System;
using Evteza.Text;
using Evteza.Text.Smdp;
using Cyritro.Service.ELD.Data;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The server's result of a DOT log transfer request, "HS,6,driverId,requestTime,result,
    /// description", where requestTime ("HHmmss ddMMyy", UTC) names the request it answers.
    /// </summary>
    public class ELDTransferLogsInfoMessage
    {
        public ELDTransferLogsInfoMessage(SmdpMessage smdp)
        {
            DriverId = smdp.Contains(5) ? smdp[5] : "";
            RequestTime = smdp.Contains(6) ? MessageHelper.GetUtc(DateTime.MinValue, smdp[6]) : DateTime.MinValue;
            responseCode = (DOTTransferLogsResponseCode)smdp.GetInt(7, (int)DOTTransferLogsResponseCode.Failed);
            Description = smdp.Contains(8) ? smdp[8] : "";
        }

        public string DriverId { get; private set; }

        public DateTime RequestTime { get; private set; }

        public DOTTransferLogsResponseCode responseCode { get; private set; }

        public string Description { get; private set; }
    }
}
