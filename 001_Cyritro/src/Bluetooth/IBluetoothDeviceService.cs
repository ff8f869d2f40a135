/*
 * Declares command codes, the contract for a device-level Bluetooth service, and the triggers for
 * automatic connection. The service contract combines three base interfaces over Android's
 * BluetoothDevice and adds the selected device and a reconnect request.
 */
using Android.OS;
using Android.App;
using Android.Content;
using Android.Bluetooth;
using Evteza.Text;
using Cyritro.Services;
using Android.Runtime;

namespace Cyritro.Bluetooth
{
    public enum RnbtCommand : int
    {
        CommandMode = 10,
        BaseSettingOrChangeBaudrate = 11,
        EndCommand = 12,
        Reboot = 13,
        TestDialog = 14
    }

    public interface IBluetoothDeviceService : IBluetoothService<BluetoothDevice>, IBluetoothBaseService, IBluetoothBaseDeviceService
    {
        IBluetoothDevice Device { get; set; }

        /// <summary>
        /// retryTime defaults to 60 when omitted; BleService passes 3 when incoming data stops.
        /// </summary>
        void OnReconnect(int retryTime = 60);
    }

    public enum AutoConnectionKind
    {
        StartApp, Reconnect, BluetoothTurnOn
    }
}
