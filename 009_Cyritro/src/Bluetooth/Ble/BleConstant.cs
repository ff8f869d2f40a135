/*
 * Holds fixed BLE settings: a size limit for an outbound packet and the UUID strings of a
 * UART-style service, its descriptor and its characteristics.
 */
namespace Cyritro.Bluetooth.Ble
{
    public static class BleConstant
    {
        public const int MaxBleOutPacketSize = 20;
        public const string UartServiceUuid = "49535343-fe7d-4ae5-8fa9-9fafd205e455";
        public const string UartDescriptorUuid = "00002902-0000-1000-8000-00805f9b34fb";
        public const string UartCharacteristicsUuid = "49535343-1e4d-4bd9-ba61-23c647249616";
        public const string UartTxCharacterticsUuid = "49535343-8841-43f4-a8d4-ecbe34729bb3";
    }
}
