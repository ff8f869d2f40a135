namespace Cyritro.Service.ELD
{
    /// <summary>
    /// Ends a login the server never confirmed: a logout record of the driver, marked rejected.
    /// </summary>
    public class ELDLoginCancelMessage : ELDSmdpMessage
    {
        public ELDLoginCancelMessage(string driverId)
        {
            StatusCode = ((int)ELD.StatusCode.LogOut).ToString();
            DriverId = driverId ?? "";
            EventRecordOrigin = ((int)ELD.EventRecordOrigin.ManualByDriver).ToString();
            EventRecordStatus = ((int)ELD.EventRecordStatus.InactiveChangeRejected).ToString();
        }
    }
}
