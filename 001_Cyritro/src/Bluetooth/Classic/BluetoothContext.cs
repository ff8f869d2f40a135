/*
 * Connection context for the classic BluetoothService, built with the Services_Bluetooth instance
 * and the "Bluetooth" name.
 */
using Cyritro.Service;

namespace Cyritro.Bluetooth.Classic
{
	public class BluetoothContext : BluetoothConnectionContext<BluetoothService> {
		public const string ServiceConst = "Bluetooth"; 

		public BluetoothContext () : base (UsbInstanceEnum.Services_Bluetooth, ServiceConst)
		{
		}
	}
}
