namespace Cyritro.MNav.EMS
{
    /// <summary>
    /// Handler for a newly received data message.
    /// </summary>
    /// <param name="message">The received data message.</param>
    public delegate void NewDataMessage(DcuDataMessage message);
}
