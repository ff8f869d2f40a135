/*
 * Reads Bluetooth connection details from the runtime config and tells whether the device channel
 * manager's selected channel is Bluetooth; PopupContent is a plain title and body pair.
 */
using Cyritro.RunTime;
using Evteza;
using Evteza.Client.Hub;
using Evteza.IO;


namespace Cyritro
{
    using R = Resource;

    public static class DeviceInfoExtensions
	{
        public static void QueryBluetoothInformation(this DeviceInfo deviceInfo, out string name, out string mac, out bool ble)
        {
            IniFile config = RuntimeEnvironment.This.Config;
            // Both conditions must hold: the main config sector has a "ble" key and the selected
            // channel is classic Bluetooth or BLE. Otherwise the outputs are "none", "none" and
            // false.
            if (config.MainSector.ContainsKey("ble") &&
                IsBluetoothChannel(ServiceContainer.GetService<IDeviceChannelManager>()))
            {
                ble = config.GetBool("ble", true);
                // The ble flag, which defaults to true, picks the config sector that holds the
                // address and name.
                string str = ble ? "Ble" : "Bluetooth";
                var sector = config[str];
                mac = sector.GetValue("address", "none");
                name = sector.GetValue("name", "none");
            }
            else
            {
                mac = "none";
                name = "none";
                ble = false;
            }
        }

        public static bool IsBluetoothChannel(this IDeviceChannelManager channelManager)
        {
            var ch = channelManager.SelectedChannel;
	        // A missing selected channel counts as not Bluetooth.
	        return ch != null && (ch.Channel == (int) KindOfSmdpDeviceChannel.Bluetooth ||
	                              ch.Channel == (int) KindOfSmdpDeviceChannel.BluetoothBle);
        }
    }

    public class PopupContent
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
