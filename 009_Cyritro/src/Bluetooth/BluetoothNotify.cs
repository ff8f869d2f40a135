/*
 * Tells a scan-state update whether it concerns the scanner or the connection.
 */
namespace Cyritro.Bluetooth
{
    public enum BluetoothNotify
    {
        Scanner,
        Connection
    }
}
