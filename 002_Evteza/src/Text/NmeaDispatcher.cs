/*
 * Single shared dispatcher that routes scanned messages by key through the base MessageDispatcher,
 * using the message type when no key is given.
 */
#pragma warning disable 1591



namespace Evteza.Text
{
	public class NmeaDispatcher : MessageDispatcher<string, NmeaDataMessage>
	{
		static NmeaDispatcher()
		{
			This = new NmeaDispatcher();
		}

		private NmeaDispatcher()
		{
		}

		public static readonly NmeaDispatcher This;

		public bool Parse(string key, NmeaDataMessage nmea)
		{
			return Process(key, nmea);
		}

		public bool Parse(NmeaDataMessage nmea)
		{
			return Parse(nmea.MsgType, nmea);
		}
	}
}
