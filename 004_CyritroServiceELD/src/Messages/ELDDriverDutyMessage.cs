namespace Cyritro.Service.ELD
{
    /// <summary>
    /// The record of a driver's duty status change, login or logout, taken now.
    /// </summary>
    public class ELDDriverDutyMessage : ELDSmdpMessage
    {
        public ELDDriverDutyMessage(StatusCode statusCode, string driverId, string password)
        {
            StatusCode = ((int)statusCode).ToString();
            DriverId = driverId ?? "";
            Password = password ?? "";
        }
    }
}
