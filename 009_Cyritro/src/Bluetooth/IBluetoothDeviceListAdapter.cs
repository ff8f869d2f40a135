/*
 * Holds the device list a scanner fills, one device at a time, and takes on/off flags for scanner
 * or connection state.
 */
namespace Cyritro.Bluetooth
{
    using System.Collections.Generic;

    public interface IBluetoothDeviceListAdapter<T>
    {
        List<T> Devices { get; }
        void AddDevice(T device);
        void UpdateScanState(BluetoothNotify notify, bool state);
    }
}
