using System;
using System.Text;
using Evteza;
using Evteza.Client.Hub;
using Evteza.Text;

namespace Cyritro.Bluetooth
{
	/// <summary>
	/// Command terminal for a Bluetooth module: commands go out raw on the selected device
	/// channel, and each "key=value" reply line is handed to KeyValueAction.
	/// </summary>
	public class BaseDeviceTerminal : IDataAcceptor<object>
	{
		public static readonly BaseDeviceTerminal This = new BaseDeviceTerminal();

		private readonly StringBuilder line = new StringBuilder();

		/// <summary>
		/// The acceptor the device fed before the terminal took its place.
		/// </summary>
		public IDataAcceptor<object> Acceptor { get; set; }

		public Action<string, string> KeyValueAction { get; set; }

		public bool SendCommand(string command, bool newLine)
		{
			var manager = ServiceContainer.GetService<IDeviceChannelManager>();
			return manager != null && manager.Send(Encoding.ASCII.GetBytes(newLine ? command + "\r" : command));
		}

		public void Receive(object sender, byte[] data, int length)
		{
			for (int i = 0; i < length; i++)
			{
				char c = (char)data[i];
				if (c == '\r' || c == '\n')
				{
					OnLine(line.ToString());
					line.Clear();
				}
				else
				{
					line.Append(c);
				}
			}
		}

		private void OnLine(string text)
		{
			int split = text.IndexOf('=');
			if (split <= 0 || KeyValueAction == null)
				return;
			KeyValueAction(text.Substring(0, split).Trim(), text.Substring(split + 1).Trim());
		}
	}
}
