/*
 * Declares the Bluetooth service contract. The base part covers connection state and errors,
 * connecting by address, disconnecting, stopping a scan and writing bytes. The generic part adds
 * starting a scan and getting the selected device, both through a device list adapter of device
 * type T.
 */
namespace Cyritro.Bluetooth
{
    using Evteza.Text;

    public interface IBluetoothService<T>:IBluetoothBaseService
    {
        T GetSelectedDevice(IBluetoothDeviceListAdapter<T> listAdapter);

        void StartScanner(IBluetoothDeviceListAdapter<T> listAdapter);
    }

    public interface IBluetoothBaseService
    {
        bool IsConnected { get; }

        bool IsGoingToConnect { get; } 

        bool ConnectionMode { get; set; }

        BluetoothConnectionState ConnectionState { get; } 

        string Error { get; }

        bool Connect(string address);

        void Disconnect();

        void StopScanner();

        void Write(byte[] data, int size = -1);

        void Test(int cmd, NmeaDataMessage nmea); 
    }
}
