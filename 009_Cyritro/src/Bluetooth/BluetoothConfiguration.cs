/*
 * Extension methods for a device terminal that send command strings to enter command mode, set the
 * baud rate or reboot, and that move a Bluetooth device service's acceptor onto the terminal or
 * back again.
 */
using Evteza;

namespace Cyritro.Bluetooth
{
	public static class BluetoothConfiguration
	{
		public static void SwitchToCmdMode(this BaseDeviceTerminal terminal)
		{
			int n = 3;
			for (int i = 0; i < n; i++)
			{
				terminal.SendCommand("$", false);
			}
		}

		public static void SetBaudrate(this BaseDeviceTerminal terminal, string baudrate)
		{
			terminal.SendCommand("SU," + baudrate, true);
		}


		public static void Reboot(this BaseDeviceTerminal terminal)
		{
			terminal.SendCommand("R,1", true);
		}

		/// <summary>
		/// With terminalMode true, the terminal saves the service's current acceptor and becomes
		/// the service's acceptor itself. With false, the saved acceptor goes back to the service
		/// and is cleared, and nothing happens if none was saved.
		/// </summary>
		public static void SwitchAcceptor(this BaseDeviceTerminal terminal, IBluetoothBaseDeviceService deviceService, bool terminalMode = false)
		{
			if(terminalMode)
			{
				terminal.Acceptor = deviceService.Acceptor;
				deviceService.Acceptor = terminal;
			}
			else
			{
				if(terminal.Acceptor != null)
				{
					deviceService.Acceptor = terminal.Acceptor;
					terminal.Acceptor = null;
				}
			}
		}
	}
}
