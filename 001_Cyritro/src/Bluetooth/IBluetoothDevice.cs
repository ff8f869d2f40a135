/*
 * Describes a Bluetooth device by its address and name, both of which can be set.
 */
using Android.Bluetooth;
using Newtonsoft.Json;

namespace Cyritro.Bluetooth
{
    public interface IBluetoothDevice
    {
        string DeviceAddress { get; set; }
        string DeviceName { get; set; }
    }
}
