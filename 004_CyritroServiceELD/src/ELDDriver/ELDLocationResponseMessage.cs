/*
 * Holds a location reply as three strings: latitude, longitude and a location text, either passed
 * in directly or read from an SMDP message.
 */
using System;
using Evteza.Diagnostics;
using Evteza.Text.Smdp;

namespace Cyritro.Service.ELD.ELDDriver
{
    public class ELDLocationResponseMessage
    {
        const string TAG = "ELDLocationResponseMessage";

        const int NumOfFields = 3;

        public string Latitude { get; private set; }

		public string Longitude { get; private set; }

		public string Location { get; private set; }

		public ELDLocationResponseMessage(string latitude, string longitude, string location)
		{
			Latitude = latitude;
			Longitude = longitude;
			Location = location;
		}

		public ELDLocationResponseMessage(string msgType, SmdpMessage data)
		{
			try
			{
                if (data.Count < NumOfFields)
                    throw new Exception(string.Format("Incomplete HS,1 Message Received. Expected {0}, received {1}", NumOfFields, data.Count));

				// F5 keeps five decimals, so 43.123456 becomes "43.12346".
				Latitude = data.GetDouble(5, 0).ToString("F5");
				Longitude = data.GetDouble(6, 0).ToString("F5");
				Location = data[7];
			}
			catch (Exception ex)
			{
				Logger.Error(this, ex);
				// The bare throw rethrows with the original stack trace after the error is logged.
				throw;
			}
		}
    }
}
