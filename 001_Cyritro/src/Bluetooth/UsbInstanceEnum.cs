namespace Cyritro.Bluetooth
{
    /// <summary>
    /// Device channel ids of the Bluetooth services.
    /// </summary>
    public static class UsbInstanceEnum
    {
        public const int Services_Bluetooth = 20;
        public const int Services_Ble = 60;
    }
}
