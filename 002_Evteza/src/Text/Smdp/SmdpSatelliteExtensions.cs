/*
 * Rewrites SMDP routing for satellite links. Inbound messages from a satellite, or from the server
 * in satellite mode, are relabelled as server-sourced and flagged SatelliteEnabled. Outbound
 * flagged messages get their device-type character swapped and the checksum recomputed.
 */
using System.Text;

namespace Evteza.Text.Smdp
{
	public static class SmdpSatelliteExtensions
	{
		public static void TryChangeInboundSatelliteMessage(this SmdpMessage smdp, bool satelliteMode)
		{
			if (smdp.Source == DeviceKind.Satellite || (satelliteMode && smdp.Source == DeviceKind.Server))
			{
				smdp.Source = DeviceKind.Server;
				smdp.SatelliteEnabled = true;
			}
		}

		public static void TryLoadSatelliteMessageFromTable(this SmdpOutMessage smdp, string deviceType = DeviceKind.Server)
		{
			if (deviceType == DeviceKind.Satellite)
			{
				smdp.Destination = DeviceKind.Server;
				smdp.SatelliteEnabled = true;
			}
		}

		public static void TrySaveSatelliteMessageIntoTable(this SmdpOutMessage smdp)
		{
			if (smdp.SatelliteEnabled)
			{
				smdp.Destination = DeviceKind.Satellite;
			}
		}

		public static void ConvertToSatelliteMessage(this SmdpOutMessage smdp, bool isServer = false)
		{
			ConvertToCellularMessage(smdp, isServer, false);
		}

		public static void ConvertToCellularMessage(this SmdpOutMessage smdp, bool isServer = false, bool inSatellite = true)
		{
			if (!smdp.SatelliteEnabled || smdp.Length < 5)
			{
				return;
			}

			// The device-type character sits at index 3 for server-side messages and at index 1
			// otherwise. inSatellite set to false targets Satellite, and true targets Server.
			int pos = isServer ? 3 : 1;
			string deviceType = inSatellite ? DeviceKind.Server : DeviceKind.Satellite;

			if (smdp.IsBinaryMode)
			{
				// Switching to Server happens only when the current byte is '8', while switching
				// to Satellite always overwrites it.
				if (deviceType == DeviceKind.Satellite || smdp.Packet[pos] == (byte)'8')
				{
					smdp.Packet[pos] = (byte)deviceType[0];
					smdp.Packet = SmdpExtension.CheckSum(smdp.Packet);
				}

				return;
			}

			if (deviceType == DeviceKind.Satellite || smdp.Text[pos] == '8')
			{
				var bytes = Encoding.UTF8.GetBytes(smdp.Text.Remove(pos, 1).Insert(pos, deviceType));
				bytes = SmdpExtension.CheckSum(bytes);
				smdp.Text = Encoding.UTF8.GetString(bytes);
			}
		}
	}
}
