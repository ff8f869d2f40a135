using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The server's notice that a driver's PIN was reset, "HS,8,driverId,result" (0 success).
    /// </summary>
    public class ELDPinResetInfoMessage
    {
        public enum ResetPinResponseCode
        {
            success = 0,
            fail = 1
        }

        public ELDPinResetInfoMessage(SmdpMessage smdp)
        {
            DriverId = smdp.Contains(5) ? smdp[5] : "";
            responseCode = (ResetPinResponseCode)smdp.GetInt(6, (int)ResetPinResponseCode.fail);
        }

        public string DriverId { get; private set; }

        public ResetPinResponseCode responseCode { get; private set; }
    }
}
