namespace Cyritro.RunTime
{
    /// <summary>
    /// Device channel ids, the values config "devid" takes. Manual is a channel picked by hand.
    /// </summary>
    public enum KindOfSmdpDeviceChannel
    {
        Manual = 0,
        Serial = 10,
        Bluetooth = 20,
        Http = 30,
        Udp = 40,
        Usb = 50,
        BluetoothBle = 60
    }
}
