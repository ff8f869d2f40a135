/*
 * Integer device connection codes; shared values match RT.Channel.
 */
namespace Evteza {
	public static class DeviceTypeOption {
		public const int
		Default = 0,
		Bluetooth = 20,
		Com = 10,
		Http = 30,
		Udp = 40,
		Usb = 50,
		Ble = 60,
		Dummy = 100;
	}
}
