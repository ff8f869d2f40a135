/*
 * Small Bluetooth helpers that parse a UUID string and check whether a device's address is among
 * the default adapter's bonded devices.
 */
using System;
using System.Linq;
using Android.Bluetooth;
using Java.Util;

namespace Cyritro.Bluetooth
{
    public static class BluetoothExtensions
    {
        public static UUID GetUuid(this string uuid)
        {
            return UUID.FromString(uuid);
        }

        public static bool IsPairedDevice(this BluetoothDevice device)
        {
            var pairedDevices = BluetoothAdapter.DefaultAdapter.BondedDevices;
            return pairedDevices.Where(d => d.Address.Equals(device.Address)).Count() > 0;
        }
    }
}
