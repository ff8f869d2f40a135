/*
 * Checks that a scanned sentence carries a valid SMDP header and converts it into an SmdpMessage,
 * or into an SmdpBinMessage for binary "B" packets.
 */
using System;

using Evteza.Diagnostics;
using Evteza.Threading;
using Evteza.IO;
using System.Text;

namespace Evteza.Text.Smdp
{
	public static class NmeaExtension
	{
		//* 메시지 정보가 온전한가를 확인
		public static bool IsSmdp(this NmeaDataMessage nmea)
		{
			if(nmea.Count < 4)
			{
				return false;
			}

			try
			{
				var fields = StringHelper.Split(nmea.GetHeader(), ',');

				if (!ValidateAddress(fields[0]))
				{
					return false;
				}

				if (!ValidateAddress(fields[1]))
				{
					return false;
				}

				short seq = 0;
				if (!short.TryParse(fields[2], out seq))
				{
					return false;
				}

				// Sequence numbers must lie in 0 to 9999.
				if (seq < 0 || seq >= 10000)
				{
					return false;
				}

				if (String.IsNullOrEmpty(fields[3]))
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static SmdpMessage ToSmdp(this NmeaDataMessage nmea)
		{
			SmdpMessage smdpMessage = null;

			if (nmea.IsBinaryPacket)
			{
				var msg = new SmdpBinMessage
				{
					Key = string.Format("B.{0}", nmea.GetField(4)),
					Payload = nmea.GetBinField(7)
				};
				smdpMessage = msg;
			}
			else
			{
				smdpMessage = new SmdpMessage("");
			}
			smdpMessage.Tag = nmea.Tag;
			smdpMessage.Sum = nmea.Sum;
			smdpMessage.Length = nmea.Length;
			smdpMessage.ChannelId = nmea.ChannelId;
			smdpMessage.SetFields(new string[nmea.Count]);
			for (var i = 0; i < nmea.Count; i++)
			{
				smdpMessage[i] = nmea.GetField(i);
			}

			// The text is rebuilt from '$', the header, a comma, the body and the checksum as
			// received, not a recomputed one.
			smdpMessage.Text = new StringBuilder().Append('$')
							.Append(nmea.GetHeader()).Append(',')
							.Append(nmea.GetString(0)).Append(nmea.GetCRC()).ToString();
			
			return smdpMessage;
		}
		
		private static bool ValidateAddress(string addr)
		{
			if (String.IsNullOrEmpty(addr))
			{
				return false;
			}

			// When splitting on '/' gives two parts, only the second is checked as a device digit;
			// otherwise the whole address must be one.
			var d = StringHelper.Split(addr, '/');
			if (d.Length == 2)
			{
				if (!ValidateDeviceType(d[1])) return false;
			}
			else
			{
				if (!ValidateDeviceType(addr)) return false;
			}
			
			return true;
		}

		private static bool ValidateDeviceType(string dtp)
		{
			if (dtp.Length != 1 || !Char.IsDigit(dtp[0])) return false;

			// Digits 0 to 4 and 8 pass, so "3" is accepted and "5" is not.
			var d = dtp[0] - '0';
			if ((d >= 5 && d != 8))
			{
				return false;
			}

			return true;
		}
	}
}
