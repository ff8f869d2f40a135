using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The server's answer to a driver login, "HS,code,driverId,...": code 5 carries the driver's
    /// settings (an HS,5 message, read into DriverInfo); the failure codes carry the driver ID and
    /// an optional fail reason.
    /// </summary>
    public class ELDDriverInfoMessage
    {
        public ELDDriverInfoMessage(SmdpMessage smdp)
        {
            responseCode = (HOSResponseCode)smdp.GetInt(4, (int)HOSResponseCode.Failed);
            DriverID = smdp.Contains(5) ? smdp[5] : "";
            if (responseCode == HOSResponseCode.Success)
            {
                DriverInfo = new ELDDriverInfo(DriverID) { Body = smdp.Text };
            }
            else if (smdp.Contains(6))
            {
                driverFailCode = (HOSDriverFailCode)smdp.GetInt(6, (int)HOSDriverFailCode.LoginFail);
            }
            else
            {
                driverFailCode = HOSDriverFailCode.LoginFail;
            }
        }

        public HOSResponseCode responseCode { get; private set; }

        public HOSDriverFailCode driverFailCode { get; private set; }

        public string DriverID { get; private set; }

        /// <summary>
        /// Null unless the login succeeded.
        /// </summary>
        public ELDDriverInfo DriverInfo { get; private set; }

        public string Firstname
        {
            get { return DriverInfo != null ? DriverInfo.Firstname : ""; }
        }

        public string Lastname
        {
            get { return DriverInfo != null ? DriverInfo.Lastname : ""; }
        }

        public bool EldExemptDriverEnable
        {
            get { return DriverInfo != null && DriverInfo.EldExemptDriverEnable; }
        }
    }
}
