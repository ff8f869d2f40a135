/*
 * Lists the states a Bluetooth connection can be in, including a separate error state.
 */
namespace Cyritro.Bluetooth
{
    public enum BluetoothConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
        Error
    }
}
